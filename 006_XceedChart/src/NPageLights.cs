/*
 * Wizard page that picks a predefined light scheme for the first chart in a chart control. The
 * list's selected index is cast straight to LightScheme, so the list items must follow that enum's
 * order. Reading the chart back only estimates the scheme from the first light source. The
 * m_bIgnoreUpdate flag keeps that estimate from being written back to the chart.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart
{
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPageLights : System.Windows.Forms.UserControl, INWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox m_LightsList;
		private Xceed.Chart.Core.ChartControlBase m_ChartCtrl;
		private bool m_bPreview;
		private bool m_bIgnoreUpdate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NPageLights()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.label1 = new System.Windows.Forms.Label();
			this.m_LightsList = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 6, 6 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 207, 15 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Predefined Light Scheme:";
			// 
			// m_LightsList
			// 
			this.m_LightsList.Items.AddRange( new object[] {
															"No Lights",
															"Soft Top Left",
															"Soft Frontal",
															"Soft Top Right",
															"Shiny Top Left",
															"Shiny Frontal",
															"Shiny Top Right",
															"Metallic Lustre",
															"Northern Lights"} );
			this.m_LightsList.Location = new System.Drawing.Point( 7, 23 );
			this.m_LightsList.Name = "m_LightsList";
			this.m_LightsList.Size = new System.Drawing.Size( 164, 225 );
			this.m_LightsList.TabIndex = 1;
			this.m_LightsList.SelectedIndexChanged += new System.EventHandler(this.LightsList_SelectedIndexChanged);
			// 
			// NPageLights
			// 
			this.Controls.Add( this.m_LightsList );
			this.Controls.Add( this.label1 );
			this.Name = "NPageLights";
			this.Size = new System.Drawing.Size( 368, 361 );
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
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[ 0 ];
			// For example, selecting the second item, "Soft Top Left", passes index 1 as the
			// scheme.
			chart.LightModel.SetPredefinedScheme( ( LightScheme ) m_LightsList.SelectedIndex );
			
			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		public void UpdatePageFromChart()
		{
			LightModel model = m_ChartCtrl.Charts[ 0 ].LightModel;
			// With no light sources the page shows the first item, which the cast takes as None.
			LightScheme index = LightScheme.None;

			if( model.LightSources.Count > 0 )
			{
				LightSource source = ( LightSource ) model.LightSources[ 0 ];

				// Only the first source's x position is checked: negative x gives SoftTopRight,
				// otherwise SoftTopLeft. Shiny, frontal and other schemes are therefore never
				// shown as selected.
				if( source.Position.x < 0 )
				{
					index = LightScheme.SoftTopRight;
				}
				else
				{
					index = LightScheme.SoftTopLeft;
				}
			}

			// Muted so that showing the estimated scheme does not reapply it to the chart and
			// replace its actual lights.
			m_bIgnoreUpdate = true;
			m_LightsList.SelectedIndex = ( int ) index;
			m_bIgnoreUpdate = false;
		}

		private void LightsList_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			UpdateChartFromPage();
		}

	}
}
