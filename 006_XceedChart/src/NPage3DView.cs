using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
	/// <summary>
	/// 3D view page of the wizard: a predefined projection, then rotation, elevation and zoom.
	/// </summary>
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPage3DView : System.Windows.Forms.UserControl, INWizardPage
	{
		private System.Windows.Forms.Label m_Label1;
		private System.Windows.Forms.Label m_Label2;
		private System.Windows.Forms.Label m_Label3;
		private System.Windows.Forms.Label m_Label4;
		private System.Windows.Forms.ListBox m_ProjectionList;
		private System.Windows.Forms.TrackBar m_RotationBar;
		private System.Windows.Forms.TrackBar m_ElevationBar;
		private System.Windows.Forms.TrackBar m_ZoomBar;
		private Xceed.Chart.Core.ChartControlBase m_ChartCtrl;
		private bool m_bPreview;
		private bool m_bIgnoreUpdate;

		// The view of the first chart as the page holds it. The track bars show the values within
		// their ranges; the values themselves are kept unclipped.
		private ProjectionType m_Projection;
		private float m_fRotation;
		private float m_fElevation;
		private float m_fViewerRotation;
		private float m_fZoom;
		private float m_fXDepth;
		private float m_fYDepth;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NPage3DView()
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
				if( components != null )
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
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_Label3 = new System.Windows.Forms.Label();
			this.m_Label4 = new System.Windows.Forms.Label();
			this.m_ProjectionList = new System.Windows.Forms.ListBox();
			this.m_RotationBar = new System.Windows.Forms.TrackBar();
			this.m_ElevationBar = new System.Windows.Forms.TrackBar();
			this.m_ZoomBar = new System.Windows.Forms.TrackBar();
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_RotationBar ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_ElevationBar ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_ZoomBar ) ).BeginInit();
			this.SuspendLayout();
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point( 6, 6 );
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.Size = new System.Drawing.Size( 165, 15 );
			this.m_Label1.TabIndex = 0;
			this.m_Label1.Text = "Predefined Projection:";
			// 
			// m_ProjectionList
			// 
			// The list index is cast directly to PredefinedProjection, so the items follow the
			// enum order.
			this.m_ProjectionList.Items.AddRange( new object[] {
																	"Orthogonal",
																	"Orthogonal Elevated",
																	"Orthogonal Horizontal Left",
																	"Orthogonal Horizontal Right",
																	"Orthogonal Half",
																	"Orthogonal Half Horizontal Left",
																	"Orthogonal Half Horizontal Right",
																	"Orthogonal Half Rotated",
																	"Orthogonal Half Elevated",
																	"Orthogonal Top",
																	"Perspective",
																	"Perspective Horizontal Left",
																	"Perspective Horizontal Right",
																	"Perspective Rotated",
																	"Perspective Elevated",
																	"Perspective Tilted"} );
			this.m_ProjectionList.Location = new System.Drawing.Point( 7, 23 );
			this.m_ProjectionList.Name = "m_ProjectionList";
			this.m_ProjectionList.Size = new System.Drawing.Size( 164, 225 );
			this.m_ProjectionList.TabIndex = 1;
			this.m_ProjectionList.SelectedIndexChanged += new System.EventHandler( this.ProjectionList_SelectedIndexChanged );
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point( 180, 6 );
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.Size = new System.Drawing.Size( 160, 15 );
			this.m_Label2.TabIndex = 2;
			this.m_Label2.Text = "Rotation:";
			// 
			// m_RotationBar
			// 
			this.m_RotationBar.Location = new System.Drawing.Point( 180, 23 );
			this.m_RotationBar.Maximum = 180;
			this.m_RotationBar.Minimum = -180;
			this.m_RotationBar.Name = "m_RotationBar";
			this.m_RotationBar.Size = new System.Drawing.Size( 160, 45 );
			this.m_RotationBar.TabIndex = 3;
			this.m_RotationBar.TickFrequency = 30;
			this.m_RotationBar.Scroll += new System.EventHandler( this.ViewBar_Scroll );
			// 
			// m_Label3
			// 
			this.m_Label3.Location = new System.Drawing.Point( 180, 74 );
			this.m_Label3.Name = "m_Label3";
			this.m_Label3.Size = new System.Drawing.Size( 160, 15 );
			this.m_Label3.TabIndex = 4;
			this.m_Label3.Text = "Elevation:";
			// 
			// m_ElevationBar
			// 
			this.m_ElevationBar.Location = new System.Drawing.Point( 180, 91 );
			this.m_ElevationBar.Maximum = 90;
			this.m_ElevationBar.Minimum = -90;
			this.m_ElevationBar.Name = "m_ElevationBar";
			this.m_ElevationBar.Size = new System.Drawing.Size( 160, 45 );
			this.m_ElevationBar.TabIndex = 5;
			this.m_ElevationBar.TickFrequency = 15;
			this.m_ElevationBar.Scroll += new System.EventHandler( this.ViewBar_Scroll );
			// 
			// m_Label4
			// 
			this.m_Label4.Location = new System.Drawing.Point( 180, 142 );
			this.m_Label4.Name = "m_Label4";
			this.m_Label4.Size = new System.Drawing.Size( 160, 15 );
			this.m_Label4.TabIndex = 6;
			this.m_Label4.Text = "Zoom:";
			// 
			// m_ZoomBar
			// 
			this.m_ZoomBar.Location = new System.Drawing.Point( 180, 159 );
			this.m_ZoomBar.Maximum = 300;
			this.m_ZoomBar.Minimum = 10;
			this.m_ZoomBar.Name = "m_ZoomBar";
			this.m_ZoomBar.Size = new System.Drawing.Size( 160, 45 );
			this.m_ZoomBar.TabIndex = 7;
			this.m_ZoomBar.TickFrequency = 25;
			this.m_ZoomBar.Value = 100;
			this.m_ZoomBar.Scroll += new System.EventHandler( this.ViewBar_Scroll );
			// 
			// NPage3DView
			// 
			this.Controls.Add( this.m_ZoomBar );
			this.Controls.Add( this.m_Label4 );
			this.Controls.Add( this.m_ElevationBar );
			this.Controls.Add( this.m_Label3 );
			this.Controls.Add( this.m_RotationBar );
			this.Controls.Add( this.m_Label2 );
			this.Controls.Add( this.m_ProjectionList );
			this.Controls.Add( this.m_Label1 );
			this.Name = "NPage3DView";
			this.Size = new System.Drawing.Size( 344, 313 );
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_RotationBar ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_ElevationBar ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_ZoomBar ) ).EndInit();
			this.ResumeLayout( false );

		}
		#endregion

		public void SetChartControl( Xceed.Chart.Core.ChartControlBase chart, bool bPreview )
		{
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}

		/// <summary>
		/// Writes the whole view the page holds to the first chart, so OK gives the real chart the
		/// view last seen in the preview.
		/// </summary>
		public void UpdateChartFromPage()
		{
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[ 0 ];

			chart.Chart3DView.Projection = m_Projection;
			chart.Chart3DView.Rotation = m_fRotation;
			chart.Chart3DView.Elevation = m_fElevation;
			chart.Chart3DView.ViewerRotation = m_fViewerRotation;
			chart.Chart3DView.Zoom = m_fZoom;
			chart.Chart3DView.XDepth = m_fXDepth;
			chart.Chart3DView.YDepth = m_fYDepth;

			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		/// <summary>
		/// Reads the view of the first chart. The chart does not tell which predefined projection
		/// made its view, so no list item is selected.
		/// </summary>
		public void UpdatePageFromChart()
		{
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[ 0 ];

			m_Projection = chart.Chart3DView.Projection;
			m_fRotation = chart.Chart3DView.Rotation;
			m_fElevation = chart.Chart3DView.Elevation;
			m_fViewerRotation = chart.Chart3DView.ViewerRotation;
			m_fZoom = chart.Chart3DView.Zoom;
			m_fXDepth = chart.Chart3DView.XDepth;
			m_fYDepth = chart.Chart3DView.YDepth;

			// Suppresses the handlers so that loading the page does not write to the chart.
			m_bIgnoreUpdate = true;
			m_ProjectionList.SelectedIndex = -1;
			m_RotationBar.Value = ClipToBar( m_RotationBar, m_fRotation );
			m_ElevationBar.Value = ClipToBar( m_ElevationBar, m_fElevation );
			m_ZoomBar.Value = ClipToBar( m_ZoomBar, m_fZoom );
			m_bIgnoreUpdate = false;
		}

		private static int ClipToBar( TrackBar bar, float fValue )
		{
			return ( int ) Math.Max( bar.Minimum, Math.Min( bar.Maximum, Math.Round( fValue ) ) );
		}

		/// <summary>
		/// Applies the chosen projection to the chart, then reads back the view it gives.
		/// </summary>
		private void ProjectionList_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate || m_ProjectionList.SelectedIndex < 0 )
				return;

			int nIndex = m_ProjectionList.SelectedIndex;

			m_ChartCtrl.Charts[ 0 ].Chart3DView.SetPredefinedProjection( ( PredefinedProjection ) nIndex );
			UpdatePageFromChart();

			// Reading back clears the list selection, so the chosen item is shown again.
			m_bIgnoreUpdate = true;
			m_ProjectionList.SelectedIndex = nIndex;
			m_bIgnoreUpdate = false;

			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		private void ViewBar_Scroll( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			if( sender == m_RotationBar )
				m_fRotation = m_RotationBar.Value;
			else if( sender == m_ElevationBar )
				m_fElevation = m_ElevationBar.Value;
			else
				m_fZoom = m_ZoomBar.Value;

			UpdateChartFromPage();
		}
	}
}
