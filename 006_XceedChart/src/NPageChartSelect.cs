/*
 * Runs a chart-wizard page that lists chart types with icons beside a list of subtypes, and
 * rebuilds the first chart of a bound chart control with sample series whenever a subtype is
 * picked. The constructor fills the type list and m_arrSubtypeArrays in the same order, so
 * position i in the type list is also index i into the subtype arrays and, once cast, a
 * WizardChartType value. Choosing a type refills the subtype list and selects its first entry.
 * That selection change runs UpdateChartFromPage, which clears the chart, calls the matching
 * Create method with the subtype position, and then notifies the wizard form. SetChartControl must
 * run before the first subtype change, because UpdateChartFromPage uses m_ChartCtrl without a null
 * check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;

using Collection = System.Collections.ArrayList;

namespace Xceed.Chart
{
	using Chart = Xceed.Chart.Core.Chart;

	
	/// <summary>
	/// Makes COM interop generate a dual class interface exposing this type's public members, such
	/// as SetChartControl and the two Update methods.
	/// </summary>
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPageChartSelect : UserControl,INWizardPage
	{
		/// <summary>
		/// Owning wizard form; ChartSubTypeList_SelectedIndexChanged calls its OnNewChartSelected
		/// after every chart rebuild.
		/// </summary>
		public NChartWizardForm m_WizardForm;
		/// <summary>
		/// Chart control that receives the sample series; null until SetChartControl runs, and
		/// UpdateChartFromPage dereferences it directly.
		/// </summary>
		private ChartControlBase m_ChartCtrl;
		/// <summary>
		/// When true, UpdateChartFromPage halves the 2D object scale and calls Refresh after
		/// rebuilding, so the small preview shows the new chart at once.
		/// </summary>
		private bool m_bPreview;
		/// <summary>
		/// ArrayList (aliased as Collection) of string[]; entry i holds the subtype names for
		/// type-list item i, and a name's position in its array is the subtype index each Create
		/// method switches on.
		/// </summary>
		private Collection m_arrSubtypeArrays;
		/// <summary>
		/// Icons in the same order as the type-list items, so icon k goes with item k through the
		/// image index passed to each ListViewItem.
		/// </summary>
		private System.Windows.Forms.ImageList m_ImageList;
		/// <summary>
		/// Type index to restore when a click on empty list space clears the selection; -1 means no
		/// restore. ChartTypeList_MouseDown writes it and ChartTypeList_SelectedIndexChanged reads
		/// it; it starts at 0 through default field initialization.
		/// </summary>
		private int m_nReturnSelIndex;
		/// <summary>
		/// Its SelectedIndex is the subtype number passed to the Create methods; changing it
		/// rebuilds the chart.
		/// </summary>
		private System.Windows.Forms.ListBox m_ChartSubTypeList;
		/// <summary>
		/// Single-selection type list in Details view; an item's Index is cast to WizardChartType
		/// in UpdateChartFromPage.
		/// </summary>
		private System.Windows.Forms.ListView m_ChartTypeList;


		/// <summary>
		/// Static caption above the subtype list.
		/// </summary>
		private System.Windows.Forms.Label m_Label2;
		/// <summary>
		/// Static caption above the type list.
		/// </summary>
		private System.Windows.Forms.Label m_Label1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first: InitChartTypeList reads m_ChartTypeList.Width and
		/// adds items to that list, both of which exist only after the designer code creates them.
		/// </summary>
		public NPageChartSelect(NChartWizardForm form)
		{
			m_WizardForm = form;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


			// Both fill steps keep the same 14-entry order (Bar through HighLow), which is what
			// ties a type item's index to its subtype array.
			InitChartTypeList();
			InitSubtypeArrays();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not during
			// finalization, since managed objects may already be gone then.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both paths so the UserControl releases its own resources and child controls.
			base.Dispose( disposing );
		}

		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ChartSubTypeList = new System.Windows.Forms.ListBox();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_ChartTypeList = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// m_ChartSubTypeList
			// 
			this.m_ChartSubTypeList.Location = new System.Drawing.Point(153, 21);
			this.m_ChartSubTypeList.Name = "m_ChartSubTypeList";
			this.m_ChartSubTypeList.Size = new System.Drawing.Size(188, 290);
			this.m_ChartSubTypeList.TabIndex = 3;
			this.m_ChartSubTypeList.SelectedIndexChanged += new System.EventHandler(this.ChartSubTypeList_SelectedIndexChanged);
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point(153, 4);
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.Size = new System.Drawing.Size(184, 16);
			this.m_Label2.TabIndex = 2;
			this.m_Label2.Text = "Chart Subtype:";
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point(3, 4);
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.Size = new System.Drawing.Size(144, 15);
			this.m_Label1.TabIndex = 0;
			this.m_Label1.Text = "Chart Type:";
			// 
			// m_ChartTypeList
			// 
			this.m_ChartTypeList.FullRowSelect = true;
			this.m_ChartTypeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_ChartTypeList.HideSelection = false;
			this.m_ChartTypeList.Location = new System.Drawing.Point(2, 21);
			this.m_ChartTypeList.MultiSelect = false;
			this.m_ChartTypeList.Name = "m_ChartTypeList";
			this.m_ChartTypeList.Size = new System.Drawing.Size(148, 290);
			this.m_ChartTypeList.TabIndex = 1;
			this.m_ChartTypeList.View = System.Windows.Forms.View.Details;
			this.m_ChartTypeList.SelectedIndexChanged += new System.EventHandler(this.ChartTypeList_SelectedIndexChanged);
			this.m_ChartTypeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartTypeList_MouseDown);
			// 
			// NPageChartSelect
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_ChartSubTypeList,
																		  this.m_Label2,
																		  this.m_Label1,
																		  this.m_ChartTypeList});
			this.Name = "NPageChartSelect";
			this.Size = new System.Drawing.Size(364, 336);
			this.Load += new System.EventHandler(this.NPageChartSelect_Load);
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// Only stores the target and the preview flag; the chart stays unchanged until the next
		/// UpdateChartFromPage, normally triggered by a subtype selection change.
		/// </summary>
		public void SetChartControl(ChartControlBase chart, bool bPreview)
		{
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}

		
		/// <summary>
		/// Rebuilds the chart from the current type and subtype selection. For example, type item 3
		/// with subtype 3 dispatches through WizardChartType.Pie to CreatePieSeries(3, chart),
		/// which draws the pie with detached slices.
		/// </summary>
		public void UpdateChartFromPage()
		{
			// Clears the previous series first, because every Create method only adds series and
			// none removes what an earlier selection left.
			m_ChartCtrl.Clear();

			if (m_bPreview)
			{
				// Shrinks 2D elements to half size for the small preview; the full-size chart
				// keeps its own setting.
				m_ChartCtrl.Settings.Scale2DObjects = 0.50f;
			}

			// Every Create method works on this first chart, so the control must hold at least one
			// chart after Clear.
			Chart chart = m_ChartCtrl.Charts.GetAt(0);

			// The cast maps list position to chart type, so the WizardChartType members must
			// follow the order of InitChartTypeList for the right Create method to run; with no
			// selection GetSelectedIndex gives -1.
			switch ((WizardChartType)GetSelectedIndex())
			{
				case WizardChartType.Bar:
					// Bar is the only type whose subtype index is cast to an enum, so BarSubtypes
					// must follow the order of aBarTypes in InitSubtypeArrays.
					CreateBarSeries((BarSubtypes)m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Line:
					CreateLineSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Area:
					CreateAreaSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Pie:
					CreatePieSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Point:
					CreatePointSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Bubble:
					CreateBubbleSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Stock:
					CreateStockSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.FloatBar:
					CreateFloatBarSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Polar:
					CreatePolarSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Radar:
					CreateRadarSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.GridSurface:
					CreateGridSurfaceSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.MeshSurface:
					CreateMeshSurfaceSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.Shape:
					CreateShapeSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				case WizardChartType.HighLow:
					CreateHighLowSeries(m_ChartSubTypeList.SelectedIndex, chart);
					break;

				// An unknown type asserts in debug builds and returns before the refresh, leaving
				// the cleared chart empty.
				default:
					Debug.Assert(false);
					return;
			}
			
			// Only the preview control is repainted here; a non-preview control is left to repaint
			// on its own.
			if (m_bPreview)
				m_ChartCtrl.Refresh();
		}

		/// <summary>
		/// Always selects the first type (Bar), whatever the chart already holds. The direct call
		/// to the handler then refills the subtype list and selects subtype 0, which rebuilds the
		/// chart and notifies the wizard.
		/// </summary>
		public void UpdatePageFromChart()
		{
			int nSelect = 0;
			// Items[0] exists once InitChartTypeList has run in the constructor.
			m_ChartTypeList.Items[nSelect].Selected=true;
			// The handler reads no arguments, so passing null for sender and event data is
			// harmless.
			ChartTypeList_SelectedIndexChanged(null,null);
		}

		/// <summary>
		/// Builds the type list: one column header so Details view has a column to draw item text
		/// in, then 14 icons and 14 items in matching order.
		/// </summary>
		private void InitChartTypeList()
		{
			ColumnHeader header = new ColumnHeader();
			// With HeaderStyle None the header is hidden, but Details view still needs a column;
			// its width is the list width less 4 pixels.
			header.Width = this.m_ChartTypeList.Width - 4; //4 px for margin
			m_ChartTypeList.Columns.Add(header);
		
			// Icons come from the "Xceed.Chart.Images" resources embedded in this assembly; each
			// name below must exist there as an Icon, or the cast throws InvalidCastException.
			ResourceManager rm = new System.Resources.ResourceManager("Xceed.Chart.Images",  this.GetType().Assembly);

			// Icon k added here is the image at index k, referenced by the matching ListViewItem
			// below.
			m_ImageList = new ImageList();
			m_ImageList.Images.Add((Icon)rm.GetObject("Bar"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Line"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Area"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Pie"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Point"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Bubble"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Stock"));
			m_ImageList.Images.Add((Icon)rm.GetObject("FloatBar"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Polar"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Radar"));
			m_ImageList.Images.Add((Icon)rm.GetObject("GridSurface"));
			m_ImageList.Images.Add((Icon)rm.GetObject("MeshSurface"));
			m_ImageList.Images.Add((Icon)rm.GetObject("Shape"));
			m_ImageList.Images.Add((Icon)rm.GetObject("HighLow"));

			// Details view draws small images, so assigning SmallImageList is what makes the icons
			// appear.
			m_ChartTypeList.SmallImageList = m_ImageList;
			// The second argument is the image index into m_ImageList; item order here must match
			// the order of m_arrSubtypeArrays and of WizardChartType.
			m_ChartTypeList.Items.Add(new ListViewItem("Bar", 0) );
			m_ChartTypeList.Items.Add(new ListViewItem("Line", 1) );
			m_ChartTypeList.Items.Add(new ListViewItem("Area", 2) );
			m_ChartTypeList.Items.Add(new ListViewItem("Pie", 3) );
			m_ChartTypeList.Items.Add(new ListViewItem("Point", 4) );
			m_ChartTypeList.Items.Add(new ListViewItem("Bubble", 5) );
			m_ChartTypeList.Items.Add(new ListViewItem("Stock", 6) );
			m_ChartTypeList.Items.Add(new ListViewItem("Float Bar", 7) );
			m_ChartTypeList.Items.Add(new ListViewItem("Polar", 8) );
			m_ChartTypeList.Items.Add(new ListViewItem("Radar", 9) );
			m_ChartTypeList.Items.Add(new ListViewItem("Grid Surface", 10) );
			m_ChartTypeList.Items.Add(new ListViewItem("Mesh Surface", 11) );
			m_ChartTypeList.Items.Add(new ListViewItem("Shape", 12) );
			m_ChartTypeList.Items.Add(new ListViewItem("HighLow", 13) );
		}

		/// <summary>
		/// Builds one name array per chart type and adds them in the type-list order. The position
		/// of a name is the subtype index: for example, "3D Tubes" sits at position 5 of
		/// aLineTypes, and CreateLineSeries case 5 builds the tube style.
		/// </summary>
		private void InitSubtypeArrays()
		{
			m_arrSubtypeArrays = new Collection();
			// Fifteen names, whose positions are cast to BarSubtypes, so this order must match
			// that enum.
			string[]  aBarTypes = new string[] {  "Standard Bar", "2D Standard Bar",  "Multi Color Bar",  "Cluster Bar",  "Stacked Bar",  "Stacked Percent Bar",  "Horizontal Bar",  "Horizontal Cluster",  "Horizontal Stacked",  "Horizontal Stacked Percent",  "Horizontal Zero Axis",  "Manhattan",  "Smooth Edge Bar",  "Cone",  "Cylinder" };
			string[]  aLineTypes = new string[] {  "Standard Line",  "Overlapped Series",  "Stacked Lines",  "Stacked Percent Lines",  "3D Tape",  "3D Tubes",  "Overlapped Series (with markers)",  "Stacked Lines (with markers)",  "Stacked Percent (with markers)" };
			string[]  aAreaTypes = new string[] {  "Standard Area",  "Stacked Area",  "Stacked Percent Area",  "Multiseries Area",  "2D Standard Area" };
			string[]  aPieTypes = new string[] {  "Standard Pie",  "Smooth Edge Pie",  "Torus",  "Exploaded Pie",  "2D Pie" };
			string[]  aPointTypes = new string[] {  "Standard Point",  "Multi Color Point",  "XY Scatter",  "XYZ Scatter",  "2D Standard Point",  "2D XY Scatter" };
			string[]  aBubbleTypes = new string[] {  "Bubble",  "Bubble Spheres",  "Bubble Zero Axes" };
			string[]  aStockTypes = new string[] {  "Candle",  "High-Low-Close",  "Open-High-Low-Close",  "DateTime Candle",  "DateTime Stick" };
			string[]  aFloatBarTypes = new string[] {  "Vertical FloatBar",  "Horizontal FloatBar",  "Simple Gantt" };
			string[]  aPolarTypes = new string[] {  "Polar Line",  "Polar With Markers",  "Filled Area Polar",  "Filled Area Polar With Markers" };
			string[]  aRadarTypes = new string[] {  "Radar Line",  "Radar With Markers",  "Filled Area Radar",  "Filled Area Radar With Markers",  "3D Radar" };
			// Grid and mesh surfaces share the same four names, and both Create methods give cases
			// 0 to 3 the same meanings.
			string[]  aGridSurfaceTypes = new string[] {  "Zoned Surface",  "Smooth Palette Zoned Surface",  "Contour Chart",  "Wireframe Surface" };
			string[]  aMeshSurfaceTypes = new string[] {  "Zoned Surface",  "Smooth Palette Zoned Surface",  "Contour Chart",  "Wireframe Surface" };
			string[]  aShapeTypes = new string[] {  "XY Scatter Bar",  "XYZ Scatter Bar",  "XYZ Scatter Bubble" };
			string[]  aHighLowTypes = new string[] {  "Standard High-Low",  "XY High-Low" };

			// Adding an entry out of order would show another type's subtypes and pass mismatched
			// indexes to the Create methods.
			m_arrSubtypeArrays.Add( aBarTypes );
			m_arrSubtypeArrays.Add( aLineTypes );
			m_arrSubtypeArrays.Add( aAreaTypes );
			m_arrSubtypeArrays.Add( aPieTypes );
			m_arrSubtypeArrays.Add( aPointTypes );
			m_arrSubtypeArrays.Add( aBubbleTypes );
			m_arrSubtypeArrays.Add( aStockTypes );
			m_arrSubtypeArrays.Add( aFloatBarTypes );
			m_arrSubtypeArrays.Add( aPolarTypes );
			m_arrSubtypeArrays.Add( aRadarTypes );
			m_arrSubtypeArrays.Add( aGridSurfaceTypes );
			m_arrSubtypeArrays.Add( aMeshSurfaceTypes );
			m_arrSubtypeArrays.Add( aShapeTypes );
			m_arrSubtypeArrays.Add( aHighLowTypes );
		}


		/// <summary>
		/// Scans the items and returns the index of the first selected one, or -1 when none is
		/// selected; with MultiSelect off there is at most one.
		/// </summary>
		private int GetSelectedIndex()
		{
			foreach (ListViewItem item in m_ChartTypeList.Items)
			{
				if (item.Selected)
					return item.Index;
			}
			return -1;
		}
		

		/// <summary>
		/// Refills the subtype list for the chosen type, or restores the saved selection if a click
		/// on blank space cleared it.
		/// </summary>
		private void ChartTypeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int nSelIndex = GetSelectedIndex();
			// A ListView raises SelectedIndexChanged once when the old item is deselected and
			// again when the new one is selected, so an empty selection here is often only a
			// passing state.
			if( nSelIndex == -1 )
			{
				// -1 means the mouse went down on an item, so the empty selection is the first
				// half of a normal change and is left alone. Any other value means blank space was
				// clicked, so that item is selected again, which raises this event once more with
				// a selection.
				if( !(m_nReturnSelIndex == -1) )
					m_ChartTypeList.Items[m_nReturnSelIndex].Selected = true;		
			}
			else
			{
				// Each selectable item needs a subtype array; the list and the arrays both hold 14
				// entries.
				Debug.Assert( nSelIndex < m_arrSubtypeArrays.Count );
				m_ChartSubTypeList.Items.Clear();
				// The ArrayList stores object, so each entry is cast back to string[].
				foreach( string szSubType in (string[])m_arrSubtypeArrays[nSelIndex] )
				{
					m_ChartSubTypeList.Items.Add(szSubType);
				}
				// Items.Clear leaves SelectedIndex at -1, so this assignment is always a change.
				// It raises ChartSubTypeList_SelectedIndexChanged, which rebuilds the chart; for
				// example, picking Pie lists five names and builds subtype 0, the standard pie.
				m_ChartSubTypeList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Mouse-down comes before the list changes its selection, so this is the point where the
		/// current selection can still be saved.
		/// </summary>
		private void ChartTypeList_MouseDown(object sender, MouseEventArgs e)
		{
			// A null hit test means the press landed on empty space, where the ListView will clear
			// the selection.
			if(m_ChartTypeList.GetItemAt( e.X, e.Y ) == null)
			{
				// Nothing is there, so we need to save the selection
				// for if the user might click in the opaque area and 
				// we will need to set the correct selection.
				m_nReturnSelIndex = GetSelectedIndex();
			}
			else
			{	
				// A press on an item starts a normal change, so nothing is to be restored.
				m_nReturnSelIndex = -1;
			}		
		}

		/// <summary>
		/// Rebuilds the chart before notifying the form, so OnNewChartSelected runs after the new
		/// series exist.
		/// </summary>
		private void ChartSubTypeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateChartFromPage();
			m_WizardForm.OnNewChartSelected();
		}

		private void NPageChartSelect_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Every subtype starts with bar1 (five values, depth axis hidden). The first switch adds
		/// bar2 for the six two-series subtypes; the second applies per-subtype styling. bar2 is
		/// non-null only for those six cases and for HorizontalZeroAxis and Manhattan, which create
		/// it themselves.
		/// </summary>
		private void CreateBarSeries(BarSubtypes subtype, Chart chart)
		{
			BarSeries bar1 = null;
			BarSeries bar2 = null;
			bar1 = (BarSeries)chart.Series.Add(SeriesType.Bar);
			bar1.Name = "Bar 1";
			bar1.DataLabels.Format = "<value>";
			bar1.BarFillEffect.SetSolidColor(Color.CornflowerBlue);
			// Fills five values into bar1; the two-series subtypes below fill bar2 with a
			// different last argument.
			NWizardDataSource.PositiveIntData(bar1.Values, 5, 1);
			// Hidden for all bar subtypes except Manhattan, which shows it again.
			chart.Axis(StandardAxis.Depth).Visible = false;

			// These six subtypes differ only in how the two series combine, so bar2 is built here
			// once and its mode is set in the next switch.
			switch (subtype)
			{
				
				case BarSubtypes.ClusterBar:
				case BarSubtypes.StackedBar:
				case BarSubtypes.StackedPercentBar:
				case BarSubtypes.HorizontalCluster:
				case BarSubtypes.HorizontalStacked:
				case BarSubtypes.HorizontalStackedPercent:
					bar2 = (BarSeries)chart.Series.Add(SeriesType.Bar);
					bar2.DataLabels.Format = "<value>";
					bar2.Name = "Bar 2";
					bar2.BarFillEffect.SetSolidColor(Color.PaleGreen);
					NWizardDataSource.PositiveIntData(bar2.Values, 5, 2);
					break;
			}

			// Applies the subtype's own settings; cases that use bar2 are exactly those where it
			// was created above or create it themselves.
			switch (subtype)
			{
				case BarSubtypes.StandardBar:
					break;

				// Setup2DChart flattens the view; the DarkOrchid fill replaces the CornflowerBlue
				// set above.
				case BarSubtypes.Bar2D:
					Setup2DChart(chart);
					bar1.BarBorder.Width = 0;
					bar1.BarFillEffect.SetSolidColor(Color.DarkOrchid);
					break;
				
				// Gives each of bar1's five bars its own fill color instead of the single solid
				// color.
				case BarSubtypes.MultiColorBar:
					AddAppearanceColors(bar1.Appearance);
					break;

				case BarSubtypes.ClusterBar:
					// The mode is set on the second series and decides how it is placed relative
					// to bar1.
					bar2.MultiBarMode = MultiBarMode.Clustered;
					break;

				case BarSubtypes.StackedBar:
					bar2.MultiBarMode = MultiBarMode.Stacked;
					// Labels of stacked segments are centered vertically on each segment.
					bar1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					bar2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					break;

				case BarSubtypes.StackedPercentBar:
					bar2.MultiBarMode = MultiBarMode.StackedPercent;
					bar1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					bar2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					break;

				case BarSubtypes.HorizontalBar:
					SetupHorizontalChart(chart);
					break;

				case BarSubtypes.HorizontalCluster:
					bar2.MultiBarMode = MultiBarMode.Clustered;
					SetupHorizontalChart(chart);
					break;

				case BarSubtypes.HorizontalStacked:
					bar2.MultiBarMode = MultiBarMode.Stacked;
					bar1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					bar2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					SetupHorizontalChart(chart);
					break;

				case BarSubtypes.HorizontalStackedPercent:
					bar2.MultiBarMode = MultiBarMode.StackedPercent;
					bar1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					bar2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					SetupHorizontalChart(chart);
					break;

				// Not in the first switch, so bar2 is created here and stacked on bar1, with its
				// five values filled by NegativeIntData.
				case BarSubtypes.HorizontalZeroAxis:
					SetupHorizontalChart(chart);
					bar2 = (BarSeries)chart.Series.Add(SeriesType.Bar);
					bar2.MultiBarMode = MultiBarMode.Stacked;
					bar2.DataLabels.Format = "<value>";
					bar2.Name = "Bar 2";
					bar2.BarFillEffect.SetSolidColor(Color.PaleGreen);
					NWizardDataSource.NegativeIntData(bar2.Values, 5, 2);
					break;

				// Three series in MultiBarMode.Series, each in its own row along depth, so the
				// depth axis hidden above is made visible again. Labels are off, and the chart
				// gets a 55 x 52 x 55 box with an elevated perspective.
				case BarSubtypes.Manhattan:
					bar1.DataLabels.Mode = DataLabelsMode.None;
					bar2 = (BarSeries)chart.Series.Add(SeriesType.Bar);
					bar2.MultiBarMode = MultiBarMode.Series;
					bar2.DataLabels.Mode = DataLabelsMode.None;
					bar2.Name = "Bar 2";
					bar2.BarFillEffect.SetSolidColor(Color.PaleGreen);
					NWizardDataSource.PositiveIntData(bar2.Values, 5, 2);
					BarSeries bar3 = (BarSeries)chart.Series.Add(SeriesType.Bar);
					bar3.MultiBarMode = MultiBarMode.Series;
					bar3.DataLabels.Mode = DataLabelsMode.None;
					bar3.Name = "Bar 3";
					bar3.BarFillEffect.SetSolidColor(Color.Crimson);
					NWizardDataSource.PositiveIntData(bar3.Values, 5,  0);
					chart.Width = 55;
					chart.Height = 52;
					chart.Depth = 55;
					chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated);
					chart.Axis(StandardAxis.Depth).Visible = true;
					break;

				// The last three subtypes change only the shape of bar1's bars.
				case BarSubtypes.SmoothEdgeBar:
					bar1.BarStyle = BarStyle.SmoothEdgeBar;
					break;

				case BarSubtypes.Cone:
					bar1.BarStyle = BarStyle.Cone;
					break;

				case BarSubtypes.Cylinder:
					bar1.BarStyle = BarStyle.Cylinder;
					break;

				// An out-of-range subtype asserts in debug builds; in release the chart keeps
				// plain bar1.
				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Subtype positions follow aLineTypes: 0 is a flat single line, 1 to 3 combine two lines,
		/// 4 and 5 are tape and tube, and 6 to 8 repeat 1 to 3 with markers. The first switch adds
		/// line2 for the six two-line cases, and each of those sets line2's mode in the second
		/// switch.
		/// </summary>
		private void CreateLineSeries(int nSubtypeIndex, Chart chart)
		{
			LineSeries line1 = null;
			LineSeries line2 = null;
			line1 = (LineSeries)chart.Series.Add(SeriesType.Line);
			line1.DataLabels.Format = "<value>";
			line1.Name = "Line 1";
			NWizardDataSource.PositiveIntData(line1.Values, 5, 2);
			chart.Axis(StandardAxis.Depth).Visible = false;

			switch (nSubtypeIndex)
			{
				// Indexes 1 to 3 and 6 to 8 are the two-series subtypes; line1's color is set here
				// so the two lines are told apart.
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
					line1.LineBorder.Color = Color.MidnightBlue;
					line2 = (LineSeries)chart.Series.Add(SeriesType.Line);
					line2.DataLabels.Format = "<value>";
					line2.Name = "Line 2";
					line2.LineBorder.Color = Color.MediumSeaGreen;
					NWizardDataSource.PositiveIntData(line2.Values, 5, 1);
					break;
			}

			switch (nSubtypeIndex)
			{
				// The standard line is drawn flat, with dashed horizontal grid lines.
				case 0:
					line1.LineBorder.Color = Color.OrangeRed;
					chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					Setup2DChart(chart);
					break;
				
				case 1:
					// The mode is set on the second line and decides how it combines with line1.
					line2.MultiLineMode = MultiLineMode.Overlaped;
					break;

				case 2:
					line2.MultiLineMode = MultiLineMode.Stacked;
					break;

				case 3:
					line2.MultiLineMode = MultiLineMode.StackedPercent;
					break;

				case 4:
					// Tape is a 3D ribbon; markers are added on top of it.
					line1.LineStyle = LineSeriesStyle.Tape;
					line1.Markers.Visible = true;
					break;

				case 5:
					// Tube style with depth at 10 percent, plus 4 x 4 borderless sphere markers
					// whose depth follows AutoDepth.
					line1.LineStyle = LineSeriesStyle.Tube;
					line1.LineBorder.Width = 0;
					line1.DepthPercent = 10;
					line1.LineBorder.Width = 0;
					line1.Markers.Visible = true;
					line1.Markers.Style = PointStyle.Sphere;
					line1.Markers.Border.Width = 0;
					line1.Markers.AutoDepth = true;
					line1.Markers.Width = 4;
					line1.Markers.Height = 4;
					break;

				case 6:
					// Cases 6 to 8 match cases 1 to 3 but show markers on both lines.
					line1.Markers.Visible = true;
					line2.MultiLineMode = MultiLineMode.Overlaped;
					line2.Markers.Visible = true;
					break;

				case 7:
					line1.Markers.Visible = true;
					line2.MultiLineMode = MultiLineMode.Stacked;
					line2.Markers.Visible = true;
					break;

				case 8:
					line1.Markers.Visible = true;
					line2.MultiLineMode = MultiLineMode.StackedPercent;
					line2.Markers.Visible = true;
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Subtype positions follow aAreaTypes. The first switch adds area2 for cases 1 to 3, and
		/// the second sets the depth axis and the combine mode. Case 3 leaves the depth axis
		/// visible, and case 4 hides it through Setup2DChart.
		/// </summary>
		private void CreateAreaSeries(int nSubtypeIndex, Chart chart)
		{
			AreaSeries area1 = null;
			AreaSeries area2 = null;
			area1 = (AreaSeries)chart.Series.Add( SeriesType.Area );
			area1.DataLabels.Format = "<value>";
			area1.Name = "Area 1";
			area1.AreaFillEffect.SetSolidColor(Color.CornflowerBlue);
			NWizardDataSource.PositiveIntData(area1.Values, 5, 2);

			switch (nSubtypeIndex)
			{
				case 1:
				case 2:
				case 3:
					area2 = (AreaSeries)chart.Series.Add(SeriesType.Area);
					area2.DataLabels.Format = "<value>";
					area2.Name = "Area 2";
					area2.AreaFillEffect.SetSolidColor(Color.PaleGreen);
					// Filled with a different last argument than area1.
					NWizardDataSource.PositiveIntData(area2.Values, 5, 0);
					break;
			}

			switch (nSubtypeIndex)
			{
				case 0:
					chart.Axis(StandardAxis.Depth).Visible = false;
					break;
				
				case 1:
					chart.Axis(StandardAxis.Depth).Visible = false;
					// Stacked and stacked-percent areas center their labels vertically in each
					// band.
					area2.MultiAreaMode = MultiAreaMode.Stacked;
					area1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					area2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;;
					break;

				case 2:
					chart.Axis(StandardAxis.Depth).Visible = false;
					area2.MultiAreaMode = MultiAreaMode.StackedPercent;
					area1.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;
					area2.DataLabels.VerticalAlign = GLCore.VerticalAlign.Center;;
					break;

				case 3:
					// MultiAreaMode.None leaves area2 uncombined with area1, and this case keeps
					// the depth axis shown.
					area2.MultiAreaMode = MultiAreaMode.None;
					break;

				case 4:
					// A single flat area; Setup2DChart also hides the depth axis.
					Setup2DChart(chart);
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Builds one five-slice pie with values 35, 17, 42, 28 and 9 (131 in total), each slice
		/// colored by AddAppearanceColors and labeled at the rim. The subtype picks the pie style,
		/// slice detachment, or the flat view.
		/// </summary>
		private void CreatePieSeries(int nSubtypeIndex, Chart chart)
		{
			// Default elevated view; case 4 replaces it with a plain orthogonal view.
			chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.OrthogonalElevated );
			
			PieSeries pie = (PieSeries)chart.Series.Add(SeriesType.Pie);
			pie.Name = "Pie Chart";
			pie.LabelMode = PieLabelMode.Rim;
			// AppearanceLineMode.Series together with the color list below gives each slice its
			// own fill.
			pie.Appearance.LineMode =  AppearanceLineMode.Series;

			AddAppearanceColors(pie.Appearance);
			// Slices are added in order, so slice k here is index k for Detachments below.
			pie.AddPie(35, 0, "Pie 1");
			pie.AddPie(17, 0, "Pie 2");
			pie.AddPie(42, 0, "Pie 3");
			pie.AddPie(28, 0, "Pie 4");
			pie.AddPie(9, 0, "Pie 5");

			switch (nSubtypeIndex)
			{
				case 0:
					// Cases 0 to 3 drop the slice border; case 4 keeps it and colors it WhiteSmoke
					// instead.
					pie.PieBorder.Width = 0;
					pie.PieStyle = PieStyle.Pie;
					break;

				case 1:
					pie.PieBorder.Width = 0;
					pie.PieStyle = PieStyle.SmoothEdgePie;
					break;
					
				case 2:
					pie.PieBorder.Width = 0;
					pie.PieStyle = PieStyle.Torus;
					break;

				case 3:
					pie.PieBorder.Width = 0;
					pie.PieStyle = PieStyle.Pie;
					// Indexes 0 to 4 match the five slices added above: slice 0 stays in place and
					// the others are pulled out by 5, 3.25, 5.5 and 4.5.
					pie.Detachments[0] = (double)0;
					pie.Detachments[1] = (double)5;
					pie.Detachments[2] = (double)3.25;
					pie.Detachments[3] = (double)5.5;
					pie.Detachments[4] = (double)4.5;

					break;

				case 4:
					pie.PieStyle = PieStyle.Pie;
					pie.PieBorder.Color= Color.WhiteSmoke;
					// A flat pie comes from replacing the elevated projection set at the top with
					// a plain orthogonal one.
					chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
					break;
				
				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Every subtype starts with five Y values. The scatter cases add X (and Z) values with
		/// numeric axes so points are placed by value rather than by index, and cases 4 and 5
		/// flatten the chart.
		/// </summary>
		private void CreatePointSeries(int nSubtypeIndex, Chart chart)
		{

			PointSeries point = (PointSeries)chart.Series.Add(SeriesType.Point);
			point.DataLabels.Format = "<value>";
			point.Name = "Point";
			point.PointFillEffect.SetSolidColor(Color.Orange);
			NWizardDataSource.PositiveIntData(point.Values, 5, 2);

			switch (nSubtypeIndex)
			{
				case 0:
					chart.Axis(StandardAxis.Depth).Visible = false;
					break;

				case 1:
					chart.Axis(StandardAxis.Depth).Visible = false;
					// Predefined fill mode colors the points from the library's own palette rather
					// than the single Orange fill.
					point.Appearance.FillMode = AppearanceFillMode.Predefined;
					break;

				case 2:
					// With UseXValues the X positions come from XValues; switching PrimaryX to a
					// numeric scale spaces the points by value, and InflateMargins adds room at
					// the scale ends for the markers.
					point.UseXValues = true;
					point.InflateMargins = true;
					NWizardDataSource.PositiveIntData(point.XValues, 5, 0);
					chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Back, true );
					chart.Axis(StandardAxis.Depth).Visible = false;
					break;

				case 3:	
					point.UseXValues = true;
					// Z values also place points along depth, so the depth axis becomes numeric
					// with floor and left-wall grid lines, inside a 54-unit cube.
					point.UseZValues = true;
					point.InflateMargins = true;
					NWizardDataSource.PositiveIntData(point.XValues, 5, 0);
					NWizardDataSource.PositiveIntData(point.ZValues, 5, 1);
					chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Back, true );
					chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall( ChartWallType.Floor, true );
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left,true);
					chart.Width = 54;
					chart.Height = 54;
					chart.Depth = 54;
					break;

				case 4:
					Setup2DChart(chart);
					break;

				case 5:
					// Same as case 2, but flattened first by Setup2DChart.
					Setup2DChart(chart);
					point.UseXValues = true;
					point.InflateMargins = true;
					NWizardDataSource.PositiveIntData(point.XValues, 5, 0);
					chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Back, true );
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// All subtypes share five bubble sizes, a flat view and dashed grids; the subtype sets the
		/// bubble style, the values and, for case 2, X values with both axes placed at 0.0.
		/// </summary>
		private void CreateBubbleSeries(int nSubtypeIndex, Chart chart)
		{

			BubbleSeries bubble = (BubbleSeries)chart.Series.Add(SeriesType.Bubble);
			bubble.DataLabels.Format = "<value>";
			bubble.Name = "Bubble";
			bubble.BubbleFillEffect.SetSolidColor(Color.Crimson);
			// Sizes are filled before the switch because every subtype uses them; the Y values
			// differ per case.
			NWizardDataSource.PositiveIntData(bubble.Sizes, 5, 2);
			bubble.InflateMargins = true;

			Setup2DChart(chart);
			chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
			chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
			chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Back, true );
			// Major X grid lines are shown on the back wall only.
			chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Floor,false);

			switch (nSubtypeIndex)
			{
				case 0:
					bubble.BubbleStyle = PointStyle.Ellipse;
					NWizardDataSource.PositiveIntData(bubble.Values, 5, 0);
					break;

				case 1:
					bubble.BubbleStyle = PointStyle.Sphere;
					NWizardDataSource.PositiveIntData(bubble.Values, 5, 0);
					AddAppearanceColors(bubble.Appearance);
					break;

				case 2:
					bubble.UseXValues = true;
					bubble.BubbleStyle = PointStyle.Sphere;
					// PosNegIntData fills both Y and X values, and PrimaryX switches to numeric so
					// bubbles are placed by their X values.
					NWizardDataSource.PosNegIntData(bubble.Values, 5, 0);
					NWizardDataSource.PosNegIntData(bubble.XValues, 5, 1);
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					// Both axes are given position value 0.0, matching the "Bubble Zero Axes"
					// subtype name shown in the list.
					chart.Axis(StandardAxis.PrimaryX).PositionAxis(0, 0.0, true);
					chart.Axis(StandardAxis.PrimaryY).PositionAxis(2, 0.0, true);
					AddAppearanceColors(bubble.Appearance);
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Ten open, high, low and close values are filled, then the view is flattened. The first
		/// switch turns cases 3 and 4 into a date axis; the second sets the candle style for every
		/// case.
		/// </summary>
		private void CreateStockSeries(int nSubtypeIndex, Chart chart)
		{

			StockSeries stock = (StockSeries)chart.Series.Add(SeriesType.Stock);
			stock.DataLabels.Mode = DataLabelsMode.None;
			stock.Name = "Stock";
			// Each value list gets ten values, with a different last argument per list.
			NWizardDataSource.PositiveFloatData(stock.OpenValues, 10 ,0);
			NWizardDataSource.PositiveFloatData(stock.HighValues, 10, 1);
			NWizardDataSource.PositiveFloatData(stock.LowValues, 10, 2);
			NWizardDataSource.PositiveFloatData(stock.CloseValues, 10 ,3);
			Setup2DChart(chart);
			chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
			chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor,false);

			switch (nSubtypeIndex)
			{
				// The braces give this case its own scope for the DateTime locals.
				case 3: 
				case 4:
				{	
					stock.UseXValues = true;
					stock.InflateMargins = true;
					// Ten increasing fixed dates; ToOADate turns each into a day count as a
					// double, so they fit the numeric XValues list.
					DateTime jan1 = new DateTime(2003, 3, 24);
					DateTime jan2 = new DateTime(2003, 3, 25);
					DateTime jan3 = new DateTime(2003, 3, 26);
					DateTime jan4 = new DateTime(2003, 3, 27);
					DateTime jan5 = new DateTime(2003, 3, 28);
					DateTime jan6 = new DateTime(2003, 3, 31);
					DateTime jan7 = new DateTime(2003, 4, 1);
					DateTime jan8 = new DateTime(2003, 4, 2);
					DateTime jan9 = new DateTime(2003, 4, 3);
					DateTime jan10 = new DateTime(2003, 4, 4);
					stock.XValues.Add(jan1.ToOADate());
					stock.XValues.Add(jan2.ToOADate());
					stock.XValues.Add(jan3.ToOADate());
					stock.XValues.Add(jan4.ToOADate());
					stock.XValues.Add(jan5.ToOADate());
					stock.XValues.Add(jan6.ToOADate());
					stock.XValues.Add(jan7.ToOADate());
					stock.XValues.Add(jan8.ToOADate());
					stock.XValues.Add(jan9.ToOADate());
					stock.XValues.Add(jan10.ToOADate());

					// One day as a TimeSpan; OA dates count whole days as 1.0, so b - a is about
					// 1.0.
					TimeSpan t = new TimeSpan(1, 0, 0, 0);
					double a = DateTime.Now.ToOADate();
					double b = (DateTime.Now+t).ToOADate();
					chart.Axis(StandardAxis.PrimaryX).ValueFormat.Format = Xceed.Chart.Utilities.ValueFormat.DateTime;
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall( ChartWallType.Back, true );
					chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
					chart.Axis(StandardAxis.PrimaryX).SetPredefinedTextLayout(PredefinedTextLayout.TiltedAscending);
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					// The tick origin is the first data date, so ticks line up with the data
					// points.
					chart.Axis(StandardAxis.PrimaryX).NumericScale.Origin = (double)stock.XValues[0];
					chart.Axis(StandardAxis.PrimaryX).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
					// A custom step of about 1.0 puts one major tick on each day from the origin.
					chart.Axis(StandardAxis.PrimaryX).NumericScale.CustomStep = b-a;
					break;
				}

				default:
					break;
			}


			switch (nSubtypeIndex)
			{
				case 0:
					stock.CandleStyle = CandleStyle.Bar;
					break;
			
				case 1:
					// Hiding the open value gives the high-low-close look of subtype 1.
					stock.ShowOpen = false;
					stock.CandleStyle = CandleStyle.Stick;
					stock.UpLineProps.Color = Color.ForestGreen;
					break;

				case 2:
					stock.CandleStyle = CandleStyle.Stick;
					stock.UpLineProps.Color = Color.ForestGreen;
					break; 

				case 3:
					// Subtypes 3 and 4 repeat the styles of 0 and 2 on the date axis set up in the
					// first switch.
					stock.CandleStyle = CandleStyle.Bar;
					break;

				case 4:
					stock.CandleStyle = CandleStyle.Stick;
					stock.UpLineProps.Color = Color.ForestGreen;
					break; 

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Each bar runs from its begin value to its end value, and the legend shows both. Cases 0
		/// and 1 fill five begin/end pairs (1 is horizontal); case 2 builds a horizontal
		/// Gantt-style chart from five date pairs.
		/// </summary>
		private void CreateFloatBarSeries(int nSubtypeIndex, Chart chart)
		{
			FloatBarSeries floatBar = (FloatBarSeries)chart.Series.Add(SeriesType.FloatBar);
			floatBar.Legend.Format = "<begin> <end>";
			floatBar.DataLabels.Format = "<label>";
			floatBar.Name = "FloatBar";
			chart.Axis(StandardAxis.Depth).Visible = false;

			switch (nSubtypeIndex)
			{
				case 0:
					// Both lists get five values but with different last arguments, so begin and
					// end differ per bar.
					NWizardDataSource.PositiveFloatData(floatBar.EndValues, 5, 1 );
					NWizardDataSource.PositiveFloatData(floatBar.BeginValues, 5, 2);
					AddAppearanceColors(floatBar.Appearance);
					break;
			
				case 1:
					SetupHorizontalChart(chart);
					NWizardDataSource.PositiveFloatData(floatBar.EndValues, 5, 1);
					NWizardDataSource.PositiveFloatData(floatBar.BeginValues, 5, 2);
					AddAppearanceColors(floatBar.Appearance);
					break;

				case 2: 
					SetupHorizontalChart(chart);
					floatBar.InflateMargins = true;
					floatBar.FloatBarFillEffect.SetSolidColor(Color.Orange);
					// Begin and end values are OA day counts, so both are formatted as dates.
					floatBar.BeginValues.ValueFormat.Format =  Xceed.Chart.Utilities.ValueFormat.DateTime;
					floatBar.EndValues.ValueFormat.Format = Xceed.Chart.Utilities.ValueFormat.DateTime;
					DateTime jan1 = new DateTime(2003, 3, 25);
					DateTime jan2 = new DateTime(2003, 3, 27);
					DateTime jan3 = new DateTime(2003, 3, 28);
					DateTime jan4 = new DateTime(2003, 3, 31);
					DateTime jan5 = new DateTime(2003, 4, 1);
					DateTime jan6 = new DateTime(2003, 4, 4);
					DateTime jan7 = new DateTime(2003, 4, 3);
					DateTime jan8 = new DateTime(2003, 4, 7);
					DateTime jan9 = new DateTime(2003, 4, 7);
					DateTime jan10 = new DateTime(2003, 4, 9);
					// Each call adds one begin/end pair from two dates converted to OA day counts.
					floatBar.AddFloatBar(jan1.ToOADate(),jan2.ToOADate());
					floatBar.AddFloatBar(jan3.ToOADate(),jan4.ToOADate());
					floatBar.AddFloatBar(jan5.ToOADate(),jan6.ToOADate());
					floatBar.AddFloatBar(jan7.ToOADate(),jan8.ToOADate());
					floatBar.AddFloatBar(jan9.ToOADate(),jan10.ToOADate());
					// In the horizontal layout the date values lie along PrimaryY, so that axis
					// gets the DateTime scale and tilted labels.
					chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.DateTime;
					chart.Axis(StandardAxis.PrimaryY).ValueFormat.Format =  Xceed.Chart.Utilities.ValueFormat.DateTime;
					chart.Axis(StandardAxis.PrimaryY).SetPredefinedTextLayout(PredefinedTextLayout.TiltedAscending);
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back,true);
					chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// One polar line of 40 cardioid points, with values shown to two decimals. Subtypes 2 and
		/// 3 fill the area, and subtypes 1 and 3 add markers, so subtype 0 matches neither switch
		/// and stays a plain line.
		/// </summary>
		private void CreatePolarSeries(int nSubtypeIndex, Chart chart)
		{
			chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
			chart.Axis(StandardAxis.Polar).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
			chart.Width = 70;
			chart.Height = 70;
			PolarSeries polar = (PolarSeries)chart.Series.Add(SeriesType.Polar);
			polar.PolarBorder.Color = Color.OrangeRed;
			polar.DataLabels.Mode = DataLabelsMode.None;
			polar.Values.ValueFormat.Format = Xceed.Chart.Utilities.ValueFormat.Decimal;
			polar.Values.ValueFormat.CustomFormat = "0.00";
			polar.Name = "Polar";
			// Fills both the radial values and the matching angles, 40 points each.
			NWizardDataSource.Cardioid(polar.Values, polar.Angles,  40);
	
			switch (nSubtypeIndex)
			{
				case 2:		
				case 3:	
				polar.Style = PolarStyle.FilledArea;
				polar.PolarFillEffect.SetSolidColor(Color.Gold);
				break;
			}

			switch (nSubtypeIndex)
			{
				case 1:
				case 3:
					// Markers are 1 x 1 and borderless, small enough not to hide the 40-point
					// curve.
					polar.Markers.Visible = true;
					polar.Markers.Border.Width = 0;
					polar.Markers.Width = 1;
					polar.Markers.Height = 1;
					break;
			}
		}

		/// <summary>
		/// Builds one radar series of five fixed values (10.4, 12, 11.1, 11.5 and 9.8) on a flat 70
		/// x 70 chart with depth 0. The subtype adds markers, a gold filled area or, for case 4, a
		/// half-transparent filled area in perspective.
		/// </summary>
		private void CreateRadarSeries(int nSubtypeIndex, Chart chart)
		{
			chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
			chart.Axis(StandardAxis.Radar).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
			chart.Width = 70;
			chart.Height = 70;
			// Depth 0 keeps the radar flat; only case 4 gives it depth.
			chart.Depth = 0;
			RadarSeries radar = (RadarSeries)chart.Series.Add(SeriesType.Radar);
			radar.RadarBorder.Color = Color.OrangeRed;
			radar.DataLabels.Mode = DataLabelsMode.None;
			radar.Values.ValueFormat.Format = Xceed.Chart.Utilities.ValueFormat.Decimal;
			radar.Values.ValueFormat.CustomFormat = "0.00";
			radar.Name = "Radar";
			radar.Markers.Border.Width = 0;
			radar.Markers.Width = (float)2.3;
			radar.Markers.Height = (float)2.3;

			radar.Values.Add((double)10.4);
			radar.Values.Add((double)12);
			radar.Values.Add((double)11.1);
			radar.Values.Add((double)11.5);
			radar.Values.Add((double)9.8);
			
			switch (nSubtypeIndex)
			{
				case 0:
					break;
				case 1:
					radar.Markers.Visible = true;
					break;
				case 2:		
					radar.Style = RadarStyle.FilledArea;
					radar.RadarFillEffect.SetSolidColor(Color.Gold);
					break;

				case 3:
					radar.Markers.Visible = true;
					radar.Style = RadarStyle.FilledArea;
					radar.RadarFillEffect.SetSolidColor(Color.Gold);
					break;

				case 4:
					radar.Markers.Visible = true;
					radar.Style = RadarStyle.FilledArea;
					radar.RadarFillEffect.SetSolidColor(Color.Gold);
					radar.RadarFillEffect.SetTransparencyPercent(50);
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.Perspective );
					// Perspective with depth 20 and 50 percent transparency gives the "3D Radar"
					// look.
					chart.Depth = 20;
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}


		/// <summary>
		/// Fills a 20 x 20 grid surface; labels and ticks every 5 data points on X and depth give
		/// four intervals across each side. Cases 0, 1 and 3 differ in palette and frame style
		/// under an elevated perspective; case 2 draws a flat top-down contour.
		/// </summary>
		private void CreateGridSurfaceSeries(int nSubtypeIndex, Chart chart)
		{
			chart.Width = 55;
			chart.Depth = 55;
			chart.Height = 36;
			chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 5;
			chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 5;
			chart.Axis(StandardAxis.Depth).SetMajorShowAtWall( ChartWallType.Floor, true );
			chart.Axis(StandardAxis.Depth).DimensionScale.NumberOfDataPointsBetweenTicks = 5;
			chart.Axis(StandardAxis.Depth).DimensionScale.NumberOfDataPointsBetweenLabels = 5;

			GridSurfaceSeries surface = (GridSurfaceSeries)chart.Series.Add(SeriesType.GridSurface);
			// The grid size must be set before FillGridSurface fills the surface.
			surface.Data.SetGridSize(20,20);
			NWizardDataSource.FillGridSurface(surface);
			switch (nSubtypeIndex)
			{
				case 0:
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				case 1:
					surface.SmoothPalette = true;
					surface.FrameStyle = SurfaceFrameStyle.Mesh;
					surface.Legend.Format = "<zonevalue>";
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				case 2:
					// The contour look comes from drawing the surface flat, viewing it straight
					// from the top, hiding the left and back walls and the Y axis, and switching
					// the lights off.
					surface.DrawFlat = true;
					surface.PositionMode = SurfacePositionMode.CustomValue;
					chart.Wall(ChartWallType.Left).Visible = false;
					chart.Wall(ChartWallType.Back).Visible = false;
					chart.Axis(StandardAxis.PrimaryY).Visible = false;
					chart.LightModel.SetPredefinedScheme(Xceed.Chart.Standard.LightScheme.None);
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.OrthogonalTop );
					break;

				case 3:
					surface.FillStyle = SurfaceFillStyle.Uniform;
					surface.FrameStyle = SurfaceFrameStyle.MeshContour;
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Both X and depth axes are numeric and not rounded to ticks, so their scales end at the
		/// data's extent. The series is added empty: cases 0, 1 and 3 fill it with SpiralMesh, and
		/// case 2 sets a 20 x 20 grid and fills it for a flat top-down contour.
		/// </summary>
		private void CreateMeshSurfaceSeries(int nSubtypeIndex, Chart chart)
		{
			chart.Width = 55;
			chart.Depth = 55;
			chart.Height = 36;
			chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
			chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMax = false;
			chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMin = false;
			chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
			chart.Axis(StandardAxis.Depth).ScaleMode =  AxisScaleMode.Numeric;
			chart.Axis(StandardAxis.Depth).NumericScale.RoundToTickMax = false;
			chart.Axis(StandardAxis.Depth).NumericScale.RoundToTickMin = false;
			chart.Axis(StandardAxis.Depth).SetMajorShowAtWall( ChartWallType.Floor, true );
			chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash;
			
			
			MeshSurfaceSeries surface = (MeshSurfaceSeries)chart.Series.Add(SeriesType.MeshSurface);
			switch (nSubtypeIndex)
			{
				case 0:
					NWizardDataSource.SpiralMesh(surface);
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				case 1:
					NWizardDataSource.SpiralMesh(surface);
					surface.SmoothPalette = true;
					surface.Legend.Format = "<zonevalue>";
					surface.FrameStyle = SurfaceFrameStyle.Mesh;
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				case 2:
					// Only the contour case sets the grid size itself, before FillMeshSurface
					// runs.
					surface.Data.SetGridSize(20,20);
					NWizardDataSource.FillMeshSurface(surface);
					surface.DrawFlat = true;
					surface.PositionMode = SurfacePositionMode.CustomValue;
					chart.Wall(ChartWallType.Left).Visible = false;
					chart.Wall(ChartWallType.Back).Visible = false;
					chart.Axis(StandardAxis.PrimaryY).Visible = false;
					chart.LightModel.SetPredefinedScheme(Xceed.Chart.Standard.LightScheme.None);
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.OrthogonalTop );
					break;

				case 3:
					NWizardDataSource.SpiralMesh(surface);
					surface.FillStyle = SurfaceFillStyle.Uniform;
					surface.FrameStyle = SurfaceFrameStyle.MeshContour;
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Shows five shapes, each added with six numbers. Legend and labels show each shape's Y
		/// size. Case 0 is flat cylinders sized on the X scale, case 1 is 3D bars sized on X and Z,
		/// and case 2 is ellipsoids with all three sizes on the scale.
		/// </summary>
		private void CreateShapeSeries(int nSubtypeIndex, Chart chart)
		{
			chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
			chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back,true);
			chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
			chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
				
			ShapeSeries shape = (ShapeSeries)chart.Series.Add(SeriesType.Shape);
			shape.Name = "Shape";
			shape.Legend.Format = "<ysize>";
			shape.DataLabels.Format = "<ysize>";
			shape.ShapeFillEffect.SetSolidColor(Color.CornflowerBlue);

			switch (nSubtypeIndex)
			{
				case 0:
					shape.AddShape(2.5,1,1,5,5, 0.4);
					shape.AddShape(3,4,3.2,5,6, 0.4);
					shape.AddShape(4,5.9,4.1,5, 8, 0.4);
					shape.AddShape(2,8.3,8.2,5, 4, 0.4);
					shape.AddShape(4,9.1,4.7,5, 8, 0.4);
					// Scale units measure the X sizes in axis units.
					shape.XSizesUnits = MeasurementUnits.Scale;
					shape.InflateMargins = true;
					shape.ShapeBorder.Width = 0;
					shape.ShapeStyle = BarStyle.Cylinder;
					shape.UseXValues = true;
					shape.UseZValues = false;
					// Flattened last, after the shape settings.
					Setup2DChart(chart);
					break;

				case 1:
					shape.AddShape(2.5,1,1,4.5,5, 4.5 );
					shape.AddShape(3,4,3.2,4.5,6, 4.5 );
					shape.AddShape(4,5.9,4.1,4.5,8,  4.5 );
					shape.AddShape(2,8.3,8.2,4.5,4,  4.5 );
					shape.AddShape(4,9.1,4.7,4.5,8, 4.5 );
					shape.ShapeStyle = BarStyle.Bar;
					shape.UseXValues = true;
					shape.UseZValues = true;
					shape.XSizesUnits = MeasurementUnits.Scale;
					// Z positions and sizes are used here, so the depth axis is made numeric with
					// floor and left-wall grid lines.
					shape.ZSizesUnits = MeasurementUnits.Scale;
					shape.InflateMargins = true;
					chart.Width = 55;
					chart.Height = 39;
					chart.Depth = 55;
					chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall( ChartWallType.Floor, true );
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left,true);
					
					break;


				case 2:
					shape.AddShape(1.5,1,1,12.7,12.7, 12.7 );
					shape.AddShape(6.9,4,3.2,9.4,9.4, 9.4 );
					shape.AddShape(3.3,5.9,4.1,15.2,15.2,15.2 );
					shape.AddShape(8.1,8.3,8.2,4.5,4.5, 4.5 );
					shape.AddShape(5.8,9.1,4.7,2.5,2.5, 2.5 );
					shape.ShapeStyle = BarStyle.Ellipsoid;
					shape.UseXValues = true;
					shape.UseZValues = true;
					shape.XSizesUnits = MeasurementUnits.Scale;
					shape.ZSizesUnits = MeasurementUnits.Scale;
					// All three size units are on Scale, so each ellipsoid is measured in axis
					// units in every direction.
					shape.YSizesUnits = MeasurementUnits.Scale;
					shape.InflateMargins = true;
					chart.Width = 55;
					chart.Height = 39;
					chart.Depth = 55;
					chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.PerspectiveElevated );
					chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dash ;
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
					chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left,true);
					break;
			}
		}

		/// <summary>
		/// Five high and five low values with the depth axis hidden. Case 1 also places points at X
		/// values 11.2, 14.6, 15.5, 19 and 20.1 on a numeric X axis, so the gaps are 3.4, 0.9, 3.5
		/// and 1.1 rather than even.
		/// </summary>
		private void CreateHighLowSeries(int nSubtypeIndex, Chart chart)
		{
			HighLowSeries hilolow = (HighLowSeries)chart.Series.Add(SeriesType.HighLow);
			hilolow.Name = "High-Low";
			hilolow.DataLabels.Mode = DataLabelsMode.None;
			hilolow.HighFillEffect.SetSolidColor(Color.SlateBlue);	
			hilolow.LowFillEffect.SetSolidColor(Color.IndianRed);
			// High and low lists get different last arguments, so the two sets of values differ.
			NWizardDataSource.PositiveIntData(hilolow.HighValues, 5, 2);
			NWizardDataSource.PositiveIntData(hilolow.LowValues, 5, 1);
			chart.Axis(StandardAxis.Depth).Visible = false;

			switch (nSubtypeIndex)
			{
				case 0:
					break;
				
				case 1:
					// UseXValues needs one X value for each of the five points; the five values
					// below match the five highs and lows.
					hilolow.UseXValues = true;
					hilolow.XValues.Add((double)11.2);
					hilolow.XValues.Add((double)14.6);
					hilolow.XValues.Add((double)15.5);
					hilolow.XValues.Add((double)19);
					hilolow.XValues.Add((double)20.1);
					chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern =  Xceed.Chart.Standard.LinePattern.Dash ;
					chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern =  Xceed.Chart.Standard.LinePattern.Dash ;
					chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back,true);
					break;

				default:
					Debug.Assert(false);
					break;
			}
		}

		/// <summary>
		/// Flattens the chart with an orthogonal projection, zero-width back, left and floor walls,
		/// and a hidden depth axis. Callers run it before or after their own axis settings, but it
		/// always hides the depth axis.
		/// </summary>
		private void Setup2DChart(Chart chart)
		{
			chart.Chart3DView.SetPredefinedProjection( Xceed.Chart.Standard.PredefinedProjection.Orthogonal );
			chart.Wall(ChartWallType.Back).Width = 0;
			chart.Wall(ChartWallType.Left).Width = 0;
			chart.Wall(ChartWallType.Floor).Width = 0;
			chart.Axis(StandardAxis.Depth).Visible = false;
		}

		/// <summary>
		/// Lays the chart out horizontally with a soft top-left light and a 55 x 70 size. It only
		/// touches chart settings, so it can run before or after series are added.
		/// </summary>
		private void SetupHorizontalChart(Chart chart)
		{
			chart.PredefinedChartStyle = Xceed.Chart.Core.PredefinedChartStyle.HorizontalLeft;
			chart.LightModel.SetPredefinedScheme(Xceed.Chart.Standard.LightScheme.SoftTopLeft);
			chart.Width = 55;
			chart.Height = 70;
		}

		/// <summary>
		/// DataPoints mode takes the fills in order, one per data point. With five points, each of the
		/// five colors is used exactly once.
		/// </summary>
		private void AddAppearanceColors(Xceed.Chart.Core.Appearance appearance)
		{
			// Used by the multi-color bar, the pie, bubble subtypes 1 and 2, and float bar
			// subtypes 0 and 1; each of these has five data points, so the five fills line up one
			// per point.
			appearance.FillMode = AppearanceFillMode.DataPoints;
			appearance.FillEffects.Add(new Xceed.Chart.Standard.FillEffect( Color.Red ));
			appearance.FillEffects.Add(new Xceed.Chart.Standard.FillEffect( Color.Yellow ));
			appearance.FillEffects.Add(new  Xceed.Chart.Standard.FillEffect( Color.PaleGreen ));
			appearance.FillEffects.Add(new  Xceed.Chart.Standard.FillEffect( Color.CornflowerBlue ));
			appearance.FillEffects.Add(new  Xceed.Chart.Standard.FillEffect( Color.MediumOrchid ));
		}


	}
}
