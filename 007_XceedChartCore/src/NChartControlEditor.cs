/*
 * A dialog edits a chart control's charts, legends, labels, watermarks, settings, background and
 * interactivity through borderless editor forms docked inside tab pages. Each editor receives its
 * input through m_CollectionIn or m_ObjectIn and later produces a result in m_CollectionOut or
 * m_ObjectOut. The editors on the Active Chart tab start empty and are filled only when that tab
 * is selected. Selecting that tab first writes back edits for the previously loaded chart, then
 * loads the current active chart. OK writes the active chart back first, then replaces each
 * control property whose editor produced a non-null result, and redraws the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;
using Xceed.Chart.Core;
using Xceed.Chart;

namespace Xceed.Chart.Core
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class NChartControlEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned by the caller before the form loads, because Load reads its collections
		/// without a null check.
		/// </summary>
		public ChartControlBase m_ChartControl;
		/// <summary>
		/// Chart whose series, axes, walls, light model and 3D view are currently loaded in the
		/// Active Chart editors; UpdateChart writes edits back to this chart.
		/// </summary>
		private Chart m_ActiveChart;
		/// <summary>
		/// Set in Load, and read again in OK so that the interactivity editor is only touched when
		/// it was created.
		/// </summary>
		private bool m_bHasInteractivity;
		/// <summary>
		/// True only while the Active Chart editors hold a real chart's data, so editors cleared to
		/// null are never copied back into a chart.
		/// </summary>
		private bool m_bActiveChartLoaded;

		/// <summary>
		/// The Active Chart tab reads the active index from this editor's working collection, so
		/// charts added or removed on the Charts page count before OK is pressed.
		/// </summary>
		private NChartCollectionForm m_ChartsForm;
		private NLegendCollectionForm m_LegendsForm;
		private InteractivityOperationsCollectionForm m_InteractivityForm;
		private ChartLabelCollectionForm m_LabelsForm;
		private WatermarkCollectionForm m_WatermarksForm;

		/// <summary>
		/// Single-object editors that use m_ObjectIn and m_ObjectOut instead of collections.
		/// </summary>
		private ObjectForm m_LightModelForm;
		private ObjectForm m_Chart3DViewForm;
		private ObjectForm m_SettingsForm;
		private ObjectForm m_BackgroundForm;
		private NSeriesCollectionForm m_SeriesForm;
		private NAxisCollectionForm m_AxesForm;
		private NChartWallCollectionForm m_WallsForm;
		private System.Windows.Forms.TabPage ChartsPage;
		private System.Windows.Forms.TabPage LegendsPage;
		private System.Windows.Forms.TabPage InteractivityPage;
		private System.Windows.Forms.TabPage BackgroundPage;
		private System.Windows.Forms.TabPage LabelsPage;
		private System.Windows.Forms.TabPage WatermarksPage;
		private System.Windows.Forms.TabPage SettingsPage;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl PrimaryTabControl;
		private System.Windows.Forms.TabPage ChartControlPage;
		private System.Windows.Forms.TabPage ActiveChartPage;
		private System.Windows.Forms.TabPage SeriesPage;
		private System.Windows.Forms.TabPage AxesPage;
		private System.Windows.Forms.TabPage WallsPage;
		private System.Windows.Forms.TabPage LightModelPage;
		private System.Windows.Forms.TabPage Chart3DViewPage;
		private System.Windows.Forms.TabControl ActiveChartTabControl;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.TabControl ChartControlTab;

		private System.ComponentModel.Container components = null;
		public NChartControlEditor()
		{
			InitializeComponent();
			m_ActiveChart = null;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds a two-level tab layout, Chart Control and Active Chart, each holding its own
		/// inner tab control. Interactivity must stay the last page added to ChartControlTab,
		/// because Load removes the last page when the control has no interactivity operations.
		/// </summary>
		private void InitializeComponent() 
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NChartControlEditor));
			this.ChartControlTab = new System.Windows.Forms.TabControl();
			this.ChartsPage = new System.Windows.Forms.TabPage();
			this.LegendsPage = new System.Windows.Forms.TabPage();
			this.LabelsPage = new System.Windows.Forms.TabPage();
			this.WatermarksPage = new System.Windows.Forms.TabPage();
			this.BackgroundPage = new System.Windows.Forms.TabPage();
			this.SettingsPage = new System.Windows.Forms.TabPage();
			this.InteractivityPage = new System.Windows.Forms.TabPage();
			this.PrimaryTabControl = new System.Windows.Forms.TabControl();
			this.ChartControlPage = new System.Windows.Forms.TabPage();
			this.ActiveChartPage = new System.Windows.Forms.TabPage();
			this.ActiveChartTabControl = new System.Windows.Forms.TabControl();
			this.SeriesPage = new System.Windows.Forms.TabPage();
			this.AxesPage = new System.Windows.Forms.TabPage();
			this.WallsPage = new System.Windows.Forms.TabPage();
			this.LightModelPage = new System.Windows.Forms.TabPage();
			this.Chart3DViewPage = new System.Windows.Forms.TabPage();
			this.OKbutton = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ChartControlTab.SuspendLayout();
			this.PrimaryTabControl.SuspendLayout();
			this.ChartControlPage.SuspendLayout();
			this.ActiveChartPage.SuspendLayout();
			this.ActiveChartTabControl.SuspendLayout();
			this.SuspendLayout();

			this.ChartControlTab.Controls.Add(this.ChartsPage);
			this.ChartControlTab.Controls.Add(this.LegendsPage);
			this.ChartControlTab.Controls.Add(this.LabelsPage);
			this.ChartControlTab.Controls.Add(this.WatermarksPage);
			this.ChartControlTab.Controls.Add(this.BackgroundPage);
			this.ChartControlTab.Controls.Add(this.SettingsPage);
			this.ChartControlTab.Controls.Add(this.InteractivityPage);
			this.ChartControlTab.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ChartControlTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChartControlTab.Location = new System.Drawing.Point(0, 0);
			this.ChartControlTab.Name = "ChartControlTab";
			this.ChartControlTab.SelectedIndex = 0;
			this.ChartControlTab.Size = new System.Drawing.Size(646, 381);
			this.ChartControlTab.TabIndex = 0;

			this.ChartsPage.Location = new System.Drawing.Point(4, 22);
			this.ChartsPage.Name = "ChartsPage";
			this.ChartsPage.Size = new System.Drawing.Size(638, 355);
			this.ChartsPage.TabIndex = 6;
			this.ChartsPage.Text = "Charts";

			this.LegendsPage.Location = new System.Drawing.Point(4, 22);
			this.LegendsPage.Name = "LegendsPage";
			this.LegendsPage.Size = new System.Drawing.Size(638, 355);
			this.LegendsPage.TabIndex = 1;
			this.LegendsPage.Text = "Legends";

			this.LabelsPage.Location = new System.Drawing.Point(4, 22);
			this.LabelsPage.Name = "LabelsPage";
			this.LabelsPage.Size = new System.Drawing.Size(638, 355);
			this.LabelsPage.TabIndex = 4;
			this.LabelsPage.Text = "Labels";

			this.WatermarksPage.Location = new System.Drawing.Point(4, 22);
			this.WatermarksPage.Name = "WatermarksPage";
			this.WatermarksPage.Size = new System.Drawing.Size(638, 355);
			this.WatermarksPage.TabIndex = 5;
			this.WatermarksPage.Text = "Watermarks";

			this.BackgroundPage.Location = new System.Drawing.Point(4, 22);
			this.BackgroundPage.Name = "BackgroundPage";
			this.BackgroundPage.Size = new System.Drawing.Size(638, 355);
			this.BackgroundPage.TabIndex = 3;
			this.BackgroundPage.Text = "Background";

			this.SettingsPage.Location = new System.Drawing.Point(4, 22);
			this.SettingsPage.Name = "SettingsPage";
			this.SettingsPage.Size = new System.Drawing.Size(638, 355);
			this.SettingsPage.TabIndex = 0;
			this.SettingsPage.Text = "Settings";

			this.InteractivityPage.Location = new System.Drawing.Point(4, 22);
			this.InteractivityPage.Name = "InteractivityPage";
			this.InteractivityPage.Size = new System.Drawing.Size(638, 355);
			this.InteractivityPage.TabIndex = 2;
			this.InteractivityPage.Text = "Interactivity";

			this.PrimaryTabControl.Controls.Add(this.ChartControlPage);
			this.PrimaryTabControl.Controls.Add(this.ActiveChartPage);
			this.PrimaryTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PrimaryTabControl.Location = new System.Drawing.Point(0, 0);
			this.PrimaryTabControl.Name = "PrimaryTabControl";
			this.PrimaryTabControl.SelectedIndex = 0;
			this.PrimaryTabControl.Size = new System.Drawing.Size(654, 407);
			this.PrimaryTabControl.TabIndex = 1;
			this.PrimaryTabControl.SelectedIndexChanged += new System.EventHandler(this.PrimaryTabControl_SelectedIndexChanged);

			this.ChartControlPage.Controls.Add(this.ChartControlTab);
			this.ChartControlPage.Location = new System.Drawing.Point(4, 22);
			this.ChartControlPage.Name = "ChartControlPage";
			this.ChartControlPage.Size = new System.Drawing.Size(646, 381);
			this.ChartControlPage.TabIndex = 0;
			this.ChartControlPage.Text = "Chart Control";

			this.ActiveChartPage.Controls.Add(this.ActiveChartTabControl);
			this.ActiveChartPage.Location = new System.Drawing.Point(4, 22);
			this.ActiveChartPage.Name = "ActiveChartPage";
			this.ActiveChartPage.Size = new System.Drawing.Size(646, 381);
			this.ActiveChartPage.TabIndex = 1;
			this.ActiveChartPage.Text = "Active Chart";

			this.ActiveChartTabControl.Controls.Add(this.SeriesPage);
			this.ActiveChartTabControl.Controls.Add(this.AxesPage);
			this.ActiveChartTabControl.Controls.Add(this.WallsPage);
			this.ActiveChartTabControl.Controls.Add(this.LightModelPage);
			this.ActiveChartTabControl.Controls.Add(this.Chart3DViewPage);
			this.ActiveChartTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ActiveChartTabControl.Location = new System.Drawing.Point(0, 0);
			this.ActiveChartTabControl.Name = "ActiveChartTabControl";
			this.ActiveChartTabControl.SelectedIndex = 0;
			this.ActiveChartTabControl.Size = new System.Drawing.Size(646, 381);
			this.ActiveChartTabControl.TabIndex = 0;
			this.ActiveChartTabControl.SelectedIndexChanged += new System.EventHandler(this.ActiveChartTabControl_SelectedIndexChanged);

			this.SeriesPage.Location = new System.Drawing.Point(4, 22);
			this.SeriesPage.Name = "SeriesPage";
			this.SeriesPage.Size = new System.Drawing.Size(563, 344);
			this.SeriesPage.TabIndex = 0;
			this.SeriesPage.Text = "Series";

			this.AxesPage.Location = new System.Drawing.Point(4, 22);
			this.AxesPage.Name = "AxesPage";
			this.AxesPage.Size = new System.Drawing.Size(563, 344);
			this.AxesPage.TabIndex = 1;
			this.AxesPage.Text = "Axes";

			this.WallsPage.Location = new System.Drawing.Point(4, 22);
			this.WallsPage.Name = "WallsPage";
			this.WallsPage.Size = new System.Drawing.Size(563, 344);
			this.WallsPage.TabIndex = 2;
			this.WallsPage.Text = "Walls";

			this.LightModelPage.Location = new System.Drawing.Point(4, 22);
			this.LightModelPage.Name = "LightModelPage";
			this.LightModelPage.Size = new System.Drawing.Size(563, 344);
			this.LightModelPage.TabIndex = 3;
			this.LightModelPage.Text = "Light Model";

			this.Chart3DViewPage.Location = new System.Drawing.Point(4, 22);
			this.Chart3DViewPage.Name = "Chart3DViewPage";
			this.Chart3DViewPage.Size = new System.Drawing.Size(563, 344);
			this.Chart3DViewPage.TabIndex = 4;
			this.Chart3DViewPage.Text = "3D View";

			this.OKbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKbutton.Location = new System.Drawing.Point(491, 415);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.TabIndex = 3;
			this.OKbutton.Text = "OK";
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);

			this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(573, 415);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";

			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 408);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(654, 35);
			this.panel1.TabIndex = 5;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);

			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 407);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(654, 1);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(654, 443);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.PrimaryTabControl);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NChartControlEditor";
			this.Text = "Chart Editor";
			this.Load += new System.EventHandler(this.NChartControlEditor_Load);
			this.ChartControlTab.ResumeLayout(false);
			this.PrimaryTabControl.ResumeLayout(false);
			this.ChartControlPage.ResumeLayout(false);
			this.ActiveChartPage.ResumeLayout(false);
			this.ActiveChartTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#region Events handlers

		/// <summary>
		/// Creates every editor and docks it into its page. Only the control-level editors receive
		/// input here, and the Active Chart editors stay empty until their tab is selected.
		/// </summary>
		private void NChartControlEditor_Load(object sender, System.EventArgs e)
		{
			m_bActiveChartLoaded = false;

			m_ChartsForm = new NChartCollectionForm(false);
			this.ChartsPage.Controls.Add( m_ChartsForm );
			m_ChartsForm.m_CollectionIn = m_ChartControl.Charts;
			m_ChartsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_ChartsForm.Dock = DockStyle.Fill;
			m_ChartsForm.Show();

			m_LegendsForm = new NLegendCollectionForm(false);
			this.LegendsPage.Controls.Add( m_LegendsForm );
			m_LegendsForm.m_CollectionIn = m_ChartControl.Legends;
			m_LegendsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_LegendsForm.Dock = DockStyle.Fill;
			m_LegendsForm.Show();

			m_LabelsForm = new ChartLabelCollectionForm(false);
			this.LabelsPage.Controls.Add( m_LabelsForm );
			m_LabelsForm.m_CollectionIn = m_ChartControl.Labels;
			m_LabelsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_LabelsForm.Dock = DockStyle.Fill;
			m_LabelsForm.Show();

			m_WatermarksForm = new WatermarkCollectionForm(false);
			this.WatermarksPage.Controls.Add( m_WatermarksForm );
			m_WatermarksForm.m_CollectionIn = m_ChartControl.Watermarks;
			m_WatermarksForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_WatermarksForm.Dock = DockStyle.Fill;
			m_WatermarksForm.Show();

			m_SettingsForm = new ObjectForm(false);
			this.SettingsPage.Controls.Add( m_SettingsForm );
			m_SettingsForm.m_ObjectIn = m_ChartControl.Settings;
			m_SettingsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_SettingsForm.Dock = DockStyle.Fill;
			m_SettingsForm.Show();

			m_BackgroundForm = new ObjectForm(false);
			this.BackgroundPage.Controls.Add( m_BackgroundForm );
			m_BackgroundForm.m_ObjectIn = m_ChartControl.Background;
			m_BackgroundForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_BackgroundForm.Dock = DockStyle.Fill;
			m_BackgroundForm.Show();

			if( m_ChartControl.InteractivityOperations != null )
			{
				m_bHasInteractivity = true;

				m_InteractivityForm = new InteractivityOperationsCollectionForm(false);
				this.InteractivityPage.Controls.Add( m_InteractivityForm );
				m_InteractivityForm.m_CollectionIn = m_ChartControl.InteractivityOperations;
				m_InteractivityForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				m_InteractivityForm.Dock = DockStyle.Fill;
				m_InteractivityForm.Show();
			}
			else
			{
				m_bHasInteractivity = false;
				// Removes InteractivityPage only because it is last in ChartControlTab; reordering
				// the pages would remove a different one.
				ChartControlTab.TabPages.RemoveAt(  ChartControlTab.TabPages.Count - 1 );
			}

			// No input is assigned here. PrimaryTabControl_SelectedIndexChanged supplies it from
			// the active chart.
			m_SeriesForm = new NSeriesCollectionForm(false);
			this.SeriesPage.Controls.Add( m_SeriesForm );
			m_SeriesForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_SeriesForm.Dock = DockStyle.Fill;
			m_SeriesForm.Show();

			m_AxesForm = new NAxisCollectionForm(false);
			this.AxesPage.Controls.Add( m_AxesForm );
			m_AxesForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_AxesForm.Dock = DockStyle.Fill;
			m_AxesForm.Show();

			m_WallsForm = new NChartWallCollectionForm(false);
			this.WallsPage.Controls.Add( m_WallsForm );
			m_WallsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_WallsForm.Dock = DockStyle.Fill;
			m_WallsForm.Show();

			m_LightModelForm = new ObjectForm(false);
			this.LightModelPage.Controls.Add( m_LightModelForm );
			m_LightModelForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_LightModelForm.Dock = DockStyle.Fill;
			m_LightModelForm.Show();

			m_Chart3DViewForm = new ObjectForm(false);
			this.Chart3DViewPage.Controls.Add( m_Chart3DViewForm );
			m_Chart3DViewForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_Chart3DViewForm.Dock = DockStyle.Fill;
			m_Chart3DViewForm.Show();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Returns null for an empty collection or an out-of-range active index. For example, with
		/// Count 2 and ActiveChart 2, the range check fails and null is returned.
		/// </summary>
		private Chart GetActiveChart( ChartCollection chartCol )
		{
			if( chartCol.Count == 0 )
				return null;

			int nActiveChart = chartCol.ActiveChart;

			if( nActiveChart < 0 || nActiveChart >= chartCol.Count )
				return null;

			return (Chart)chartCol[ nActiveChart ];
		}

		/// <summary>
		/// Runs on every primary tab change but acts only when Active Chart becomes selected, so
		/// the editors are refreshed each time the user enters that tab.
		/// </summary>
		private void PrimaryTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( PrimaryTabControl.SelectedTab != ActiveChartPage )
				return;

			// Uses the Charts editor's working collection rather than m_ChartControl.Charts, so
			// the choice reflects unsaved edits.
			Chart activeChart = GetActiveChart( (ChartCollection)m_ChartsForm.m_Collection );

			ActiveChartPage.Enabled = ( activeChart != null );

			// Writing back must happen before m_ActiveChart is replaced. Swapping these two lines
			// would copy the old chart's edits into the new chart. When the same chart is selected
			// again, it is written back and then reloaded.
			UpdateChart( m_ActiveChart );
			m_ActiveChart = activeChart;

			// With no active chart, every editor is cleared and the loaded flag is dropped, so a
			// later UpdateChart does nothing.
			if( m_ActiveChart == null )
			{
				m_SeriesForm.m_CollectionIn = null;
				m_SeriesForm.UpdateFromInCollection();

				m_AxesForm.m_CollectionIn = null;
				m_AxesForm.UpdateFromInCollection();

				m_WallsForm.m_CollectionIn = null;
				m_WallsForm.UpdateFromInCollection();

				m_LightModelForm.m_ObjectIn = null;
				m_LightModelForm.UpdateFromInObject();

				m_Chart3DViewForm.m_ObjectIn = null;
				m_Chart3DViewForm.UpdateFromInObject();

				m_bActiveChartLoaded = false;
			}
			else
			{
				m_SeriesForm.m_CollectionIn = m_ActiveChart.Series;
				m_SeriesForm.UpdateFromInCollection();

				m_AxesForm.m_CollectionIn = m_ActiveChart.Axes;
				m_AxesForm.UpdateFromInCollection();

				m_WallsForm.m_CollectionIn = m_ActiveChart.Walls;
				m_WallsForm.UpdateFromInCollection();

				m_LightModelForm.m_ObjectIn = m_ActiveChart.LightModel;
				m_LightModelForm.UpdateFromInObject();

				m_Chart3DViewForm.m_ObjectIn = m_ActiveChart.Chart3DView;
				m_Chart3DViewForm.UpdateFromInObject();

				m_bActiveChartLoaded = true;
			}
		}

		/// <summary>
		/// Skips the write-back for a null chart or when nothing was loaded. Otherwise each editor
		/// builds its output, which then replaces the matching chart property, including null when
		/// the editor produced none.
		/// </summary>
		private void UpdateChart( Chart chart )
		{
			Chart activeChart = chart;

			if( activeChart == null || !m_bActiveChartLoaded )
				return; 

			m_SeriesForm.UpdateOutCollection();
			activeChart.Series = (SeriesCollection)m_SeriesForm.m_CollectionOut;

			m_WallsForm.UpdateOutCollection();
			activeChart.Walls = (ChartWallCollection)m_WallsForm.m_CollectionOut;

			m_AxesForm.UpdateOutCollection();
			activeChart.Axes = (AxisCollection)m_AxesForm.m_CollectionOut;

			m_LightModelForm.UpdateOutObject();
			activeChart.LightModel = (LightModel)m_LightModelForm.m_ObjectOut;

			m_Chart3DViewForm.UpdateOutObject();
			activeChart.Chart3DView = (Chart3DView)m_Chart3DViewForm.m_ObjectOut;
		}


		/// <summary>
		/// Runs before the dialog closes with DialogResult.OK, which is set on the button.
		/// </summary>
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
			// The active-chart edits are written back to the chart they were loaded from, before
			// the Charts output is produced, so they travel with that chart.
			UpdateChart( m_ActiveChart );
			m_ChartsForm.UpdateOutCollection();
			m_LegendsForm.UpdateOutCollection();
			m_LabelsForm.UpdateOutCollection();
			m_WatermarksForm.UpdateOutCollection();
			m_SettingsForm.UpdateOutObject();
			m_BackgroundForm.UpdateOutObject();

			if( m_bHasInteractivity )
			{
				m_InteractivityForm.UpdateOutCollection();
			}

			// A null output leaves the control's existing property unchanged rather than clearing
			// it.
			if( m_ChartsForm.m_CollectionOut != null )
				m_ChartControl.Charts = (ChartCollection)m_ChartsForm.m_CollectionOut;

			if( m_LegendsForm.m_CollectionOut != null )
				m_ChartControl.Legends = (LegendCollection)m_LegendsForm.m_CollectionOut;

			if( m_WatermarksForm.m_CollectionOut != null )
				m_ChartControl.Watermarks = (WatermarkCollection)m_WatermarksForm.m_CollectionOut;

			if( m_LabelsForm.m_CollectionOut != null )
				m_ChartControl.Labels = (ChartLabelCollection)m_LabelsForm.m_CollectionOut;

			if( m_bHasInteractivity )
			{
				if( m_InteractivityForm.m_CollectionOut != null )
					m_ChartControl.InteractivityOperations = (InteractivityOperationsCollection)m_InteractivityForm.m_CollectionOut;
			}

			// Settings and Background are single objects, so they use the object editors'
			// m_ObjectOut.
			if( m_SettingsForm.m_ObjectOut != null )
				m_ChartControl.Settings = (Settings)m_SettingsForm.m_ObjectOut;

			if( m_BackgroundForm.m_ObjectOut != null )
				m_ChartControl.Background = (Background)m_BackgroundForm.m_ObjectOut;

			// Redraws the control so the applied changes show at once.
			m_ChartControl.Refresh();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// On entering the Series page, axes edits are committed to the active chart first, so the
		/// series editor is reloaded from a chart whose axes are current. m_ActiveChart is used
		/// directly here; the primary tab handler disables ActiveChartPage when there is no active
		/// chart.
		/// </summary>
		private void ActiveChartTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( ActiveChartTabControl.SelectedTab == SeriesPage )
			{
				m_AxesForm.UpdateOutCollection();
				m_ActiveChart.Axes = (AxisCollection)m_AxesForm.m_CollectionOut;

				// The selected series index is captured before the series are written out and
				// reloaded, then reapplied by SelectObject, so the same position stays selected.
				int nSelectedIndex = m_SeriesForm.m_nSelObj;

				m_SeriesForm.UpdateOutCollection();
				m_ActiveChart.Series = (SeriesCollection)m_SeriesForm.m_CollectionOut;

				// Feeding the series written back to the chart into the editor again makes it show
				// the chart's current state rather than its earlier input.
				m_SeriesForm.m_CollectionIn = m_ActiveChart.Series;
				m_SeriesForm.UpdateFromInCollection();

				m_SeriesForm.SelectObject( nSelectedIndex );
			}
		}

		#endregion

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
