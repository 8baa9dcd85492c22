/*
 * Modal chart wizard that edits a preview chart and applies the result to a target ChartControl on
 * OK. Seven INWizardPage pages sit one per tab. Each page is pointed at the preview chart with
 * SetChartControl and the flag true, then filled with UpdatePageFromChart: the first page in the
 * constructor, the others only in OnNewChartSelected. On OK every page is pointed at the real
 * chart with the flag false and writes its settings into it. Cancel only closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Xceed.Chart
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NChartWizardForm : Form
	{
        // Required designer variable.
        private System.ComponentModel.Container components = null;

        #region Constructor
        public NChartWizardForm(ChartControl ctrl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Target chart; the form changes it only when OK is clicked.
			this.m_RealChartCtrl = ctrl;
			
			//Add the NChart Preview Control and Initialize
			this.m_PreviewChart = new ChartControl();
			// The preview is built here rather than in InitializeComponent and placed to the right
			// of the tabs, above the description label.
			this.m_PreviewChart.Location = new Point( 360,23 );
			this.m_PreviewChart.Size = new Size(190,160);
			this.m_PreviewChart.Name = "m_PreviewChart";
			this.m_PreviewChart.TabStop = false;
			this.m_PreviewChart.TabIndex = 30;

			//Create the the arraylist with all the pages
			this.m_arrWizPages = new ArrayList();
			// add the chart type page
			this.m_arrWizPages.Add( new NPageChartSelect(this) );
			this.m_arrWizPages.Add( new NPageLegend() );
			this.m_arrWizPages.Add( new NPageBorders() );
			this.m_arrWizPages.Add( new NPageLabels() );
			this.m_arrWizPages.Add( new NPageAxes() );
			this.m_arrWizPages.Add( new NPageLights() );
			this.m_arrWizPages.Add( new NPage3DView() );

			// initialize info common to all pages
			INWizardPage page0 = (INWizardPage)this.m_arrWizPages[0];
			// The page is bound to the preview chart before it is filled from a chart.
			page0.SetChartControl(this.m_PreviewChart.m_BaseControl,true);
			page0.UpdatePageFromChart();

			//Place the pages on their tab folders
			this.SuspendLayout();
			this.Controls.Add(this.m_PreviewChart);
			// Tab page n holds list element n - 1, so the list order must match the tab titles:
			// Chart, Legend, Borders, Labels, Axes, Lights, 3DView.
			this.m_tabPage1.Controls.Add( (UserControl)this.m_arrWizPages[0] );
			this.m_tabPage2.Controls.Add( (UserControl)this.m_arrWizPages[1] );
			this.m_tabPage3.Controls.Add( (UserControl)this.m_arrWizPages[2] );
			this.m_tabPage4.Controls.Add( (UserControl)this.m_arrWizPages[3] );
			this.m_tabPage5.Controls.Add( (UserControl)this.m_arrWizPages[4] );
			this.m_tabPage6.Controls.Add( (UserControl)this.m_arrWizPages[5] );
			this.m_tabPage7.Controls.Add( (UserControl)this.m_arrWizPages[6] );
			this.ResumeLayout(false);

			// page we starting with displays current info
			System.Diagnostics.Debug.Assert( m_WizardTab.SelectedIndex == 0 );
			
		}
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
                if (components != null) 
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region m_fields
		//Several Chart controls
		//The actual chart that will be updated
		private ChartControl	m_RealChartCtrl;
		//The preview chart
		private ChartControl	m_PreviewChart;

		//All the nwizard pages
		private ArrayList		m_arrWizPages;
		//We put the pages in tabs
		private TabControl		m_WizardTab;
		private TabPage m_tabPage1;
		private TabPage m_tabPage2;
		private TabPage m_tabPage3;
		private TabPage m_tabPage4;
		//OK - Cancel
		private Button			m_BtnCancel;
		private Button			m_BtnOK;

		private Label m_DescriptionLabel;
		private Label m_Label1;
		private TabPage m_tabPage5;
		private TabPage m_tabPage6;
		private TabPage m_tabPage7;
		#endregion

		#region Form and Control Initialization
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NChartWizardForm));
            this.m_WizardTab = new System.Windows.Forms.TabControl();
            this.m_tabPage1 = new System.Windows.Forms.TabPage();
            this.m_tabPage2 = new System.Windows.Forms.TabPage();
            this.m_tabPage3 = new System.Windows.Forms.TabPage();
            this.m_tabPage4 = new System.Windows.Forms.TabPage();
            this.m_tabPage5 = new System.Windows.Forms.TabPage();
            this.m_tabPage6 = new System.Windows.Forms.TabPage();
            this.m_tabPage7 = new System.Windows.Forms.TabPage();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_BtnOK = new System.Windows.Forms.Button();
            this.m_DescriptionLabel = new System.Windows.Forms.Label();
            this.m_Label1 = new System.Windows.Forms.Label();
            this.m_WizardTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_WizardTab
            // 
            this.m_WizardTab.Controls.Add(this.m_tabPage1);
            this.m_WizardTab.Controls.Add(this.m_tabPage2);
            this.m_WizardTab.Controls.Add(this.m_tabPage3);
            this.m_WizardTab.Controls.Add(this.m_tabPage4);
            this.m_WizardTab.Controls.Add(this.m_tabPage5);
            this.m_WizardTab.Controls.Add(this.m_tabPage6);
            this.m_WizardTab.Controls.Add(this.m_tabPage7);
            this.m_WizardTab.HotTrack = true;
            this.m_WizardTab.Location = new System.Drawing.Point( 3,3 );
            this.m_WizardTab.Name = "m_WizardTab";
            this.m_WizardTab.SelectedIndex = 0;
            this.m_WizardTab.Size = new System.Drawing.Size(352, 339);
            this.m_WizardTab.TabIndex = 0;
            // 
            // m_tabPage1
            // 
            this.m_tabPage1.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage1.Name = "m_tabPage1";
            this.m_tabPage1.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage1.TabIndex = 0;
            this.m_tabPage1.Text = "Chart";
            // 
            // m_tabPage2
            // 
            this.m_tabPage2.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage2.Name = "m_tabPage2";
            this.m_tabPage2.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage2.TabIndex = 1;
            this.m_tabPage2.Text = "Legend";
            this.m_tabPage2.Visible = false;
            // 
            // m_tabPage3
            // 
            this.m_tabPage3.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage3.Name = "m_tabPage3";
            this.m_tabPage3.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage3.TabIndex = 2;
            this.m_tabPage3.Text = "Borders";
            this.m_tabPage3.Visible = false;
            // 
            // m_tabPage4
            // 
            this.m_tabPage4.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage4.Name = "m_tabPage4";
            this.m_tabPage4.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage4.TabIndex = 3;
            this.m_tabPage4.Text = "Labels";
            this.m_tabPage4.Visible = false;
            // 
            // m_tabPage5
            // 
            this.m_tabPage5.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage5.Name = "m_tabPage5";
            this.m_tabPage5.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage5.TabIndex = 4;
            this.m_tabPage5.Text = "Axes";
            this.m_tabPage5.Visible = false;
            // 
            // m_tabPage6
            // 
            this.m_tabPage6.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage6.Name = "m_tabPage6";
            this.m_tabPage6.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage6.TabIndex = 5;
            this.m_tabPage6.Text = "Lights";
            this.m_tabPage6.Visible = false;
            // 
            // m_tabPage7
            // 
            this.m_tabPage7.Location = new System.Drawing.Point(4, 22);
            this.m_tabPage7.Name = "m_tabPage7";
            this.m_tabPage7.Size = new System.Drawing.Size(344, 313);
            this.m_tabPage7.TabIndex = 6;
            this.m_tabPage7.Text = "3DView";
            this.m_tabPage7.Visible = false;
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.Location = new System.Drawing.Point( 461,348);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(89, 24);
            this.m_BtnCancel.TabIndex = 4;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.Location = new System.Drawing.Point( 361,348);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(93, 24);
            this.m_BtnOK.TabIndex = 3;
            this.m_BtnOK.Text = "OK";
            this.m_BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // m_DescriptionLabel
            // 
            this.m_DescriptionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_DescriptionLabel.Location = new System.Drawing.Point( 360,190);
            this.m_DescriptionLabel.Name = "m_DescriptionLabel";
            this.m_DescriptionLabel.Size = new System.Drawing.Size(190, 152);
            this.m_DescriptionLabel.TabIndex = 2;
            // 
            // m_Label1
            // 
            this.m_Label1.Location = new System.Drawing.Point(364, 7);
            this.m_Label1.Name = "m_Label1";
            this.m_Label1.Size = new System.Drawing.Size(180, 16);
            this.m_Label1.TabIndex = 1;
            this.m_Label1.Text = "Preview:";
            // 
            // NChartWizardForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(555, 376);
            this.Controls.Add(this.m_Label1);
            this.Controls.Add(this.m_DescriptionLabel);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_WizardTab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NChartWizardForm";
            this.Text = "Chart Wizard";
            this.m_WizardTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Control Callbacks
        private void BtnOK_Click(object sender, System.EventArgs e)
		{
            // Pages are applied in list order, each rebound to the real chart just before
            // UpdateChartFromPage, so later pages write their settings after the chart-type page
            // does.
            foreach (INWizardPage page in m_arrWizPages)
            {
                page.SetChartControl(m_RealChartCtrl.m_BaseControl, false);
                page.UpdateChartFromPage();
            }

			//Refresh the real chart!
			m_RealChartCtrl.Refresh();
			Close();
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			//Close the form
			Close();
		}

		#endregion	

		#region Custom Utility methods
		/// <summary>
		/// Update the pages when a new chart type that was selected in 
		/// the ChartSelectpage.
		/// </summary>
		public void OnNewChartSelected()
		{
			//The first page is not updated!! It triggered this call !
			for( int i = 1; i < this.m_arrWizPages.Count; i++ )
			{
				// Each remaining page is rebound to the preview chart and refilled, in the same
				// bind-then-fill order as the constructor.
				INWizardPage tmp = (INWizardPage)(this.m_arrWizPages[i]);
				tmp.SetChartControl(this.m_PreviewChart.m_BaseControl,true);
				tmp.UpdatePageFromChart();
			}
		}
		#endregion
	}

}
