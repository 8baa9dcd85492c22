/*
 * A wizard page that edits the first legend of a chart control and the legend mode of the first
 * chart's series. SetChartControl has to run before either update method, because both dereference
 * the stored control. UpdatePageFromChart fills the controls from the legend. Each control's
 * change handler then calls UpdateChartFromPage, which writes every setting on the page back to
 * the legend and the series. In preview mode the control is also redrawn after each edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;

namespace Xceed.Chart
{
	using Chart = Xceed.Chart.Core.Chart;

	/// <summary>
	/// Legend page implementation
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NPageLegend : System.Windows.Forms.UserControl, INWizardPage
	{
		#region Private Members

		private System.Windows.Forms.CheckBox m_LegendShadowCheck;
		private System.Windows.Forms.CheckBox m_ShowLegendCheck;
		private System.Windows.Forms.Label m_Label1;
		private System.Windows.Forms.Label m_Label2;
		private System.Windows.Forms.Label m_Label4;
		private System.Windows.Forms.ComboBox m_PositionCombo;
		private System.Windows.Forms.ComboBox m_DataModeCombo;
		private System.Windows.Forms.TextBox m_HeaderEdit;
		private System.Windows.Forms.Button m_ColorButton;
		private System.Windows.Forms.ColorDialog m_ColorDlg;
		private System.ComponentModel.Container components = null;

		// The chart control on which the page operates
		private ChartControlBase m_ChartCtrl;

		// Set to true when page is in preview mode
		private bool m_bPreview;

		// Set if UI is updating
		private bool m_bIgnoreUpdate;
	
	
		#endregion Private Members

		#region Public Methods

		public NPageLegend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - Do not modify the contents of this method
		/// with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Label4 = new System.Windows.Forms.Label();
			this.m_HeaderEdit = new System.Windows.Forms.TextBox();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_PositionCombo = new System.Windows.Forms.ComboBox();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_DataModeCombo = new System.Windows.Forms.ComboBox();
			this.m_LegendShadowCheck = new System.Windows.Forms.CheckBox();
			this.m_ShowLegendCheck = new System.Windows.Forms.CheckBox();
			this.m_ColorButton = new System.Windows.Forms.Button();
			this.m_ColorDlg = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// m_Label4
			// 
			this.m_Label4.Location = new System.Drawing.Point(5, 170);
			this.m_Label4.Name = "m_Label4";
			this.m_Label4.Size = new System.Drawing.Size(269, 16);
			this.m_Label4.TabIndex = 6;
			this.m_Label4.Text = "Header Text:";
			// 
			// m_HeaderEdit
			// 
			this.m_HeaderEdit.Location = new System.Drawing.Point(5, 188);
			this.m_HeaderEdit.Name = "m_HeaderEdit";
			this.m_HeaderEdit.Size = new System.Drawing.Size(180, 20);
			this.m_HeaderEdit.TabIndex = 7;
			this.m_HeaderEdit.Text = "";
			this.m_HeaderEdit.TextChanged += new System.EventHandler(this.HeaderEdit_TextChanged);
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point(5, 59);
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.Size = new System.Drawing.Size(269, 16);
			this.m_Label1.TabIndex = 2;
			this.m_Label1.Text = "Legend Position:";
			// 
			// m_PositionCombo
			// 
			this.m_PositionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_PositionCombo.Items.AddRange(new object[] {
																 "Top",
																 "Bottom",
																 "Left",
																 "Right",
																 "Top-Right",
																 "Top-Left"});
			this.m_PositionCombo.Location = new System.Drawing.Point(5, 78);
			this.m_PositionCombo.Name = "m_PositionCombo";
			this.m_PositionCombo.Size = new System.Drawing.Size(182, 21);
			this.m_PositionCombo.TabIndex = 3;
			this.m_PositionCombo.SelectedIndexChanged += new System.EventHandler(this.PositionCombo_SelectedIndexChanged);
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point(5, 113);
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.Size = new System.Drawing.Size(269, 16);
			this.m_Label2.TabIndex = 4;
			this.m_Label2.Text = "Legend Data Mode:";
			// 
			// m_DataModeCombo
			// 
			this.m_DataModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_DataModeCombo.Location = new System.Drawing.Point(5, 132);
			this.m_DataModeCombo.Name = "m_DataModeCombo";
			this.m_DataModeCombo.Size = new System.Drawing.Size(182, 21);
			this.m_DataModeCombo.TabIndex = 5;
			this.m_DataModeCombo.SelectedIndexChanged += new System.EventHandler(this.DataModeCombo_SelectedIndexChanged);
			// 
			// m_LegendShadowCheck
			// 
			this.m_LegendShadowCheck.Location = new System.Drawing.Point(5, 32);
			this.m_LegendShadowCheck.Name = "m_LegendShadowCheck";
			this.m_LegendShadowCheck.Size = new System.Drawing.Size(178, 16);
			this.m_LegendShadowCheck.TabIndex = 1;
			this.m_LegendShadowCheck.Text = "Show Legend Shadow";
			this.m_LegendShadowCheck.CheckedChanged += new System.EventHandler(this.LegendShadowCheck_CheckedChanged);
			// 
			// m_ShowLegendCheck
			// 
			this.m_ShowLegendCheck.Location = new System.Drawing.Point(5, 6);
			this.m_ShowLegendCheck.Name = "m_ShowLegendCheck";
			this.m_ShowLegendCheck.Size = new System.Drawing.Size(176, 16);
			this.m_ShowLegendCheck.TabIndex = 0;
			this.m_ShowLegendCheck.Text = "Show Legend";
			this.m_ShowLegendCheck.CheckedChanged += new System.EventHandler(this.ShowLegendCheck_CheckedChanged);
			// 
			// m_ColorButton
			// 
			this.m_ColorButton.Location = new System.Drawing.Point(5, 220);
			this.m_ColorButton.Name = "m_ColorButton";
			this.m_ColorButton.Size = new System.Drawing.Size(126, 22);
			this.m_ColorButton.TabIndex = 8;
			this.m_ColorButton.Text = "Legend Color...";
			this.m_ColorButton.Click += new System.EventHandler(this.ColorButton_Click);
			// 
			// NPageLegend
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_ColorButton,
																		  this.m_Label4,
																		  this.m_HeaderEdit,
																		  this.m_Label1,
																		  this.m_PositionCombo,
																		  this.m_Label2,
																		  this.m_DataModeCombo,
																		  this.m_LegendShadowCheck,
																		  this.m_ShowLegendCheck});
			this.Name = "NPageLegend";
			this.Size = new System.Drawing.Size(350, 324);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Sets the chart control on which the wizard operates.
		/// </summary>
		/// <param name="chart">The chart to modify.</param>
		/// <param name="bPreview">Set to true if the wizard operates in preview mode, in which
		/// case the control is refreshed automatically as users perform changes.</param>
		public void SetChartControl( ChartControlBase chart, bool bPreview )
		{
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}

		/// <summary>
		/// Updates the chart from the controls on the page.
		/// </summary>
		public void UpdateChartFromPage()
		{
			// UpdatePageFromChart sets this flag while it fills the controls. The change events
			// raised by those assignments therefore return here instead of writing half-filled
			// values back to the chart.
			if(m_bIgnoreUpdate)
				return;

			Chart l_SrcChart = m_ChartCtrl.Charts[0];
			Legend l_Legend = m_ChartCtrl.Legends[0];

			l_Legend.Mode = (m_ShowLegendCheck.Checked) ? LegendMode.Automatic
				: LegendMode.None;
			l_Legend.Backplane.HasShadow = m_LegendShadowCheck.Checked;
			// The position combo's index is cast directly to PredefinedLegendStyle, so the combo's
			// items must stay in the same order as that enum.
			l_Legend.SetPredefinedLegendStyle( (PredefinedLegendStyle)
				m_PositionCombo.SelectedIndex );
			l_Legend.Header.Text = m_HeaderEdit.Text;
			// The color dialog holds the current backplane color. UpdatePageFromChart seeds it
			// from the legend, and the color button changes it.
			l_Legend.Backplane.FillEffect.Color = m_ColorDlg.Color;
			SeriesLegendMode l_Mode = SeriesLegendMode.Auto;
			// Index 0 ("Series") keeps Auto. Index 1 is whichever item UpdatePageFromChart added
			// after the same GetWizardLegendMode test: "Data Items" maps to ByData and "Custom
			// Data" maps to Custom.
			if(m_DataModeCombo.SelectedIndex==1)
			{
				
				WizardLegendMode l_LegMode = GetWizardLegendMode( l_SrcChart );
				if( l_LegMode == WizardLegendMode.SeriesData )
				{
					l_Mode = SeriesLegendMode.ByData;
				}
				else
				{
					l_Mode = SeriesLegendMode.Custom;
				}
			}

			// Every series in the first chart receives the same mode.
			IEnumerator l_Enumerator = l_SrcChart.Series.GetEnumerator();
			while( l_Enumerator.MoveNext() )
			{
				SeriesBase l_Series  =(SeriesBase)l_Enumerator.Current;
				l_Series.Legend.Mode = l_Mode;
			}
			if( m_bPreview )
				m_ChartCtrl.Refresh();
			
		} // UpdateChartFromPage
		
		/// <summary>
		/// Updates page UI from the current chart.
		/// </summary>
		public void UpdatePageFromChart()
		{
			Legend l_Legend = m_ChartCtrl.Legends[0];
			Chart l_Chart = m_ChartCtrl.Charts[0];
			WizardLegendMode l_Mode = GetWizardLegendMode( l_Chart );

			m_bIgnoreUpdate = true;

			// The combo is rebuilt on each call because its second item depends on the type of the
			// chart's first series.
			m_DataModeCombo.Items.Clear();
			m_DataModeCombo.Items.Add( "Series" );
			if( l_Mode == WizardLegendMode.SeriesData )
			{
				m_DataModeCombo.Items.Add( "Data Items" );
			}
			else
			{
				m_DataModeCombo.Items.Add( "Custom Data" );
			}
			m_DataModeCombo.SelectedIndex = 0;

			// Show-legend, data mode (index 0) and position (index 4, "Top-Right") are reset to
			// fixed values rather than read from the legend. The first later edit writes them to
			// the chart along with everything else.
			m_ShowLegendCheck.Checked = true;
			m_LegendShadowCheck.Checked = l_Legend.Backplane.HasShadow;
			m_PositionCombo.SelectedIndex = 4;
			m_ColorDlg.Color = l_Legend.Backplane.FillEffect.Color;
			m_HeaderEdit.Text = l_Legend.Header.Text;
			m_bIgnoreUpdate = false;
			
		} // UpdatePageFromChart

		/// <summary>
		/// Only series 0 is checked. With no series the result is SeriesData. If series 0 is a
		/// SurfaceSeriesBase the result is CustomData; any other type gives SeriesData.
		/// </summary>
		private WizardLegendMode GetWizardLegendMode( Chart chart )
		{
			if(chart.Series.Count==0)
				return WizardLegendMode.SeriesData;

			if( chart.Series[0] is SurfaceSeriesBase )
				return WizardLegendMode.CustomData;

			return WizardLegendMode.SeriesData;
		} // GetWizardLegendMode

		#region Event handlers

		private void ShowLegendCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
		}

		private void LegendShadowCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
		}

		private void PositionCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
		}

		private void DataModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
		}

		private void HeaderEdit_TextChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
		}

		private void ColorButton_Click(object sender, System.EventArgs e)
		{
			// The dialog result is not checked, so the chart is updated with the dialog's color
			// whether or not the user confirmed.
			m_ColorDlg.ShowDialog();
			UpdateChartFromPage();
		}
		
		#endregion Event handlers

		#endregion Private Methods
	}
	
}
