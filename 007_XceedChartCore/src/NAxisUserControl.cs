/*
 * Provides an editing panel for a chart Axis, made of a tab control whose pages show the axis
 * through filtered property grids, wall checklists, a position table and three embedded
 * collection-editor forms. UpdateFromObject rebuilds every page from the given axis and keeps it
 * in m_Axis. UpdateObject later writes the wall checklists, the chosen scale page and the three
 * edited collections back to the object. UpdateObject uses the collection forms that
 * UpdateFromObject creates, so it must be called afterwards. Edits to the position table and the
 * text layout combo skip that step and change m_Axis as soon as they happen.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
  /// <summary>
  /// Hidden from editor browsing; callers drive it through the UpdateFromObject and UpdateObject
  /// overrides of UserControlBase.
  /// </summary>
  [EditorBrowsable( EditorBrowsableState.Never )]
  internal class NAxisUserControl : UserControlBase
  {

    /// <summary>
    /// Axis currently shown, set by UpdateFromObject; the position-table and text-layout handlers
    /// change it directly, so it must be set before those controls are used.
    /// </summary>
    protected Axis m_Axis = null;

    /// <summary>
    /// Created anew by each UpdateFromObject call and read back by UpdateObject.
    /// </summary>
    protected NAxisConstLineCollectionForm m_ConstLinesForm;
    protected NAxisStripeCollectionForm m_StripesForm;
    protected NAxisLabelCollectionForm m_LabelsForm;

    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Item i in this list and in MajorGridlinesList stands for m_arrAllowedWalls[i] of the axis;
    /// UpdateObject depends on that match of positions.
    /// </summary>
    private System.Windows.Forms.CheckedListBox MinorGridlinesList;
    private System.Windows.Forms.CheckedListBox MajorGridlinesList;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox TextLayoutCombo;
    /// <summary>
    /// Its pages are set at design time, but UpdateFromObject clears them and adds them back in its
    /// own order.
    /// </summary>
    private System.Windows.Forms.TabControl AxisTab;
    private System.Windows.Forms.TabPage GeneralPage;
    private System.Windows.Forms.TabPage ScalePage;
    private System.Windows.Forms.TabPage GridLinesPage;
    private System.Windows.Forms.TabPage TicksPage;
    private System.Windows.Forms.TabPage PositionPage;
    private System.Windows.Forms.TabPage ConstLinesPage;
    private System.Windows.Forms.TabPage StripesPage;
    private System.Windows.Forms.TabPage LabelsPage;
    private System.Windows.Forms.TabPage TextsPage;
    /// <summary>
    /// The selected page index is cast to AxisScaleMode and back, so the page order must follow the
    /// order of that enum's values.
    /// </summary>
    private System.Windows.Forms.TabControl ScaleTab;
    private System.Windows.Forms.TabPage DimensionPage;
    private System.Windows.Forms.TabPage NumericPage;
    private System.Windows.Forms.TabPage LogarithmicPage;
    private System.Windows.Forms.TabPage DateTimePage;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel GridlinesPanel;
    private System.Windows.Forms.PropertyGrid GeneralPropertyGrid;
    private System.Windows.Forms.PropertyGrid DimensionPropertyGrid;
    private System.Windows.Forms.PropertyGrid NumericPropertyGrid;
    private System.Windows.Forms.PropertyGrid LogarithmicPropertyGrid;
    private System.Windows.Forms.PropertyGrid DateTimePropertyGrid;
    private System.Windows.Forms.PropertyGrid GridlinesPropertyGrid;
    private System.Windows.Forms.PropertyGrid TicksPropertyGrid;
    private System.Windows.Forms.PropertyGrid PositionPropertyGrid;
    private System.Windows.Forms.PropertyGrid TextsPropertyGrid;
    private System.Windows.Forms.TabPage RulerPage;
    private System.Windows.Forms.PropertyGrid RulerPropertyGrid;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.DataGrid PosDataGrid;
    /// <summary>
    /// New and deleted rows are disallowed, so the position table keeps exactly the rows
    /// UpdatePositionPanel builds.
    /// </summary>
    private System.Data.DataView PosDataView;
    private System.Windows.Forms.Panel PosPanel;
    private System.ComponentModel.Container components = null;

    #region Initialization Methods

    public NAxisUserControl()
    {

      this.InitializeComponent();
    }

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

    private void InitializeComponent()
    {
      this.GeneralPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.TextLayoutCombo = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.MinorGridlinesList = new System.Windows.Forms.CheckedListBox();
      this.MajorGridlinesList = new System.Windows.Forms.CheckedListBox();
      this.AxisTab = new System.Windows.Forms.TabControl();
      this.GeneralPage = new System.Windows.Forms.TabPage();
      this.ConstLinesPage = new System.Windows.Forms.TabPage();
      this.ScalePage = new System.Windows.Forms.TabPage();
      this.ScaleTab = new System.Windows.Forms.TabControl();
      this.DimensionPage = new System.Windows.Forms.TabPage();
      this.DimensionPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.NumericPage = new System.Windows.Forms.TabPage();
      this.NumericPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.LogarithmicPage = new System.Windows.Forms.TabPage();
      this.LogarithmicPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.DateTimePage = new System.Windows.Forms.TabPage();
      this.DateTimePropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.GridLinesPage = new System.Windows.Forms.TabPage();
      this.GridlinesPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.GridlinesPanel = new System.Windows.Forms.Panel();
      this.TicksPage = new System.Windows.Forms.TabPage();
      this.TicksPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.TextsPage = new System.Windows.Forms.TabPage();
      this.TextsPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.panel2 = new System.Windows.Forms.Panel();
      this.PositionPage = new System.Windows.Forms.TabPage();
      this.PositionPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.PosPanel = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.RulerPage = new System.Windows.Forms.TabPage();
      this.RulerPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.StripesPage = new System.Windows.Forms.TabPage();
      this.LabelsPage = new System.Windows.Forms.TabPage();
      this.PosDataGrid = new System.Windows.Forms.DataGrid();
      this.PosDataView = new System.Data.DataView();
      this.groupBox2.SuspendLayout();
      this.AxisTab.SuspendLayout();
      this.GeneralPage.SuspendLayout();
      this.ScalePage.SuspendLayout();
      this.ScaleTab.SuspendLayout();
      this.DimensionPage.SuspendLayout();
      this.NumericPage.SuspendLayout();
      this.LogarithmicPage.SuspendLayout();
      this.DateTimePage.SuspendLayout();
      this.GridLinesPage.SuspendLayout();
      this.GridlinesPanel.SuspendLayout();
      this.TicksPage.SuspendLayout();
      this.TextsPage.SuspendLayout();
      this.panel2.SuspendLayout();
      this.PositionPage.SuspendLayout();
      this.PosPanel.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.RulerPage.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.PosDataGrid ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.PosDataView ) ).BeginInit();
      this.SuspendLayout();
      // 
      // GeneralPropertyGrid
      // 
      this.GeneralPropertyGrid.CommandsVisibleIfAvailable = true;
      this.GeneralPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GeneralPropertyGrid.HelpVisible = false;
      this.GeneralPropertyGrid.LargeButtons = false;
      this.GeneralPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.GeneralPropertyGrid.Name = "GeneralPropertyGrid";
      this.GeneralPropertyGrid.Size = new System.Drawing.Size( 365, 297 );
      this.GeneralPropertyGrid.TabIndex = 2;
      this.GeneralPropertyGrid.Text = "PropertyGrid";
      this.GeneralPropertyGrid.ToolbarVisible = false;
      this.GeneralPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.GeneralPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point( 0, 341 );
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size( 373, 1 );
      this.splitter1.TabIndex = 4;
      this.splitter1.TabStop = false;
      // 
      // TextLayoutCombo
      // 
      this.TextLayoutCombo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.TextLayoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.TextLayoutCombo.Items.AddRange( new object[] {
            "Horizontal",
            "Vertical",
            "Tilted Ascending",
            "Tilted Descending",
            "Staggered2",
            "Staggered3"} );
      this.TextLayoutCombo.Location = new System.Drawing.Point( 8, 29 );
      this.TextLayoutCombo.Name = "TextLayoutCombo";
      this.TextLayoutCombo.Size = new System.Drawing.Size( 346, 21 );
      this.TextLayoutCombo.TabIndex = 5;
      this.TextLayoutCombo.SelectedIndexChanged += new System.EventHandler( this.TextLayoutCombo_SelectedIndexChanged );
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point( 8, 8 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 146, 13 );
      this.label3.TabIndex = 4;
      this.label3.Text = "Set Predefined Text Layout:";
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.groupBox2.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.label2,
            this.label1,
            this.MinorGridlinesList,
            this.MajorGridlinesList} );
      this.groupBox2.Location = new System.Drawing.Point( 8, 8 );
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size( 349, 102 );
      this.groupBox2.TabIndex = 3;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Gridlines Visibility";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point( 183, 15 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 116, 14 );
      this.label2.TabIndex = 2;
      this.label2.Text = "Show Minor At Walls:";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point( 7, 16 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 121, 14 );
      this.label1.TabIndex = 1;
      this.label1.Text = "Show Major At Walls:";
      // 
      // MinorGridlinesList
      // 
      this.MinorGridlinesList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.MinorGridlinesList.CheckOnClick = true;
      this.MinorGridlinesList.Location = new System.Drawing.Point( 183, 32 );
      this.MinorGridlinesList.Name = "MinorGridlinesList";
      this.MinorGridlinesList.Size = new System.Drawing.Size( 159, 64 );
      this.MinorGridlinesList.TabIndex = 0;
      // 
      // MajorGridlinesList
      // 
      this.MajorGridlinesList.CheckOnClick = true;
      this.MajorGridlinesList.Location = new System.Drawing.Point( 7, 32 );
      this.MajorGridlinesList.Name = "MajorGridlinesList";
      this.MajorGridlinesList.Size = new System.Drawing.Size( 168, 64 );
      this.MajorGridlinesList.TabIndex = 2;
      // 
      // AxisTab
      // 
      this.AxisTab.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.GeneralPage,
            this.ConstLinesPage,
            this.ScalePage,
            this.GridLinesPage,
            this.TicksPage,
            this.TextsPage,
            this.PositionPage,
            this.RulerPage,
            this.StripesPage,
            this.LabelsPage} );
      this.AxisTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AxisTab.Multiline = true;
      this.AxisTab.Name = "AxisTab";
      this.AxisTab.SelectedIndex = 0;
      this.AxisTab.Size = new System.Drawing.Size( 373, 341 );
      this.AxisTab.TabIndex = 6;
      this.AxisTab.SelectedIndexChanged += new System.EventHandler( this.AxisTab_SelectedIndexChanged );
      // 
      // GeneralPage
      // 
      this.GeneralPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.GeneralPropertyGrid} );
      this.GeneralPage.Location = new System.Drawing.Point( 4, 40 );
      this.GeneralPage.Name = "GeneralPage";
      this.GeneralPage.Size = new System.Drawing.Size( 365, 297 );
      this.GeneralPage.TabIndex = 0;
      this.GeneralPage.Text = "General";
      // 
      // ConstLinesPage
      // 
      this.ConstLinesPage.Location = new System.Drawing.Point( 4, 40 );
      this.ConstLinesPage.Name = "ConstLinesPage";
      this.ConstLinesPage.Size = new System.Drawing.Size( 365, 297 );
      this.ConstLinesPage.TabIndex = 5;
      this.ConstLinesPage.Text = "Const Lines";
      // 
      // ScalePage
      // 
      this.ScalePage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.ScaleTab} );
      this.ScalePage.Location = new System.Drawing.Point( 4, 40 );
      this.ScalePage.Name = "ScalePage";
      this.ScalePage.Size = new System.Drawing.Size( 365, 297 );
      this.ScalePage.TabIndex = 1;
      this.ScalePage.Text = "Scale";
      // 
      // ScaleTab
      // 
      this.ScaleTab.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.DimensionPage,
            this.NumericPage,
            this.LogarithmicPage,
            this.DateTimePage} );
      this.ScaleTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScaleTab.Name = "ScaleTab";
      this.ScaleTab.SelectedIndex = 0;
      this.ScaleTab.Size = new System.Drawing.Size( 365, 297 );
      this.ScaleTab.TabIndex = 0;
      // 
      // DimensionPage
      // 
      this.DimensionPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.DimensionPropertyGrid} );
      this.DimensionPage.Location = new System.Drawing.Point( 4, 22 );
      this.DimensionPage.Name = "DimensionPage";
      this.DimensionPage.Size = new System.Drawing.Size( 357, 271 );
      this.DimensionPage.TabIndex = 0;
      this.DimensionPage.Text = "Dimension";
      // 
      // DimensionPropertyGrid
      // 
      this.DimensionPropertyGrid.CommandsVisibleIfAvailable = true;
      this.DimensionPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DimensionPropertyGrid.HelpVisible = false;
      this.DimensionPropertyGrid.LargeButtons = false;
      this.DimensionPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.DimensionPropertyGrid.Name = "DimensionPropertyGrid";
      this.DimensionPropertyGrid.Size = new System.Drawing.Size( 357, 271 );
      this.DimensionPropertyGrid.TabIndex = 3;
      this.DimensionPropertyGrid.Text = "DimensionPropertyGrid";
      this.DimensionPropertyGrid.ToolbarVisible = false;
      this.DimensionPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.DimensionPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // NumericPage
      // 
      this.NumericPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.NumericPropertyGrid} );
      this.NumericPage.Location = new System.Drawing.Point( 4, 22 );
      this.NumericPage.Name = "NumericPage";
      this.NumericPage.Size = new System.Drawing.Size( 357, 271 );
      this.NumericPage.TabIndex = 1;
      this.NumericPage.Text = "Numeric";
      // 
      // NumericPropertyGrid
      // 
      this.NumericPropertyGrid.CommandsVisibleIfAvailable = true;
      this.NumericPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NumericPropertyGrid.HelpVisible = false;
      this.NumericPropertyGrid.LargeButtons = false;
      this.NumericPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.NumericPropertyGrid.Name = "NumericPropertyGrid";
      this.NumericPropertyGrid.Size = new System.Drawing.Size( 357, 271 );
      this.NumericPropertyGrid.TabIndex = 4;
      this.NumericPropertyGrid.Text = "NumericPropertyGrid";
      this.NumericPropertyGrid.ToolbarVisible = false;
      this.NumericPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.NumericPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // LogarithmicPage
      // 
      this.LogarithmicPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.LogarithmicPropertyGrid} );
      this.LogarithmicPage.Location = new System.Drawing.Point( 4, 22 );
      this.LogarithmicPage.Name = "LogarithmicPage";
      this.LogarithmicPage.Size = new System.Drawing.Size( 357, 271 );
      this.LogarithmicPage.TabIndex = 2;
      this.LogarithmicPage.Text = "Logarithmic";
      // 
      // LogarithmicPropertyGrid
      // 
      this.LogarithmicPropertyGrid.CommandsVisibleIfAvailable = true;
      this.LogarithmicPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LogarithmicPropertyGrid.HelpVisible = false;
      this.LogarithmicPropertyGrid.LargeButtons = false;
      this.LogarithmicPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.LogarithmicPropertyGrid.Name = "LogarithmicPropertyGrid";
      this.LogarithmicPropertyGrid.Size = new System.Drawing.Size( 357, 271 );
      this.LogarithmicPropertyGrid.TabIndex = 5;
      this.LogarithmicPropertyGrid.Text = "LogarithmicPropertyGrid";
      this.LogarithmicPropertyGrid.ToolbarVisible = false;
      this.LogarithmicPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.LogarithmicPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // DateTimePage
      // 
      this.DateTimePage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.DateTimePropertyGrid} );
      this.DateTimePage.Location = new System.Drawing.Point( 4, 22 );
      this.DateTimePage.Name = "DateTimePage";
      this.DateTimePage.Size = new System.Drawing.Size( 357, 271 );
      this.DateTimePage.TabIndex = 3;
      this.DateTimePage.Text = "Date Time";
      // 
      // DateTimePropertyGrid
      // 
      this.DateTimePropertyGrid.CommandsVisibleIfAvailable = true;
      this.DateTimePropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DateTimePropertyGrid.HelpVisible = false;
      this.DateTimePropertyGrid.LargeButtons = false;
      this.DateTimePropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.DateTimePropertyGrid.Name = "DateTimePropertyGrid";
      this.DateTimePropertyGrid.Size = new System.Drawing.Size( 357, 271 );
      this.DateTimePropertyGrid.TabIndex = 6;
      this.DateTimePropertyGrid.Text = "DateTimePropertyGrid";
      this.DateTimePropertyGrid.ToolbarVisible = false;
      this.DateTimePropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.DateTimePropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // GridLinesPage
      // 
      this.GridLinesPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.GridlinesPropertyGrid,
            this.GridlinesPanel} );
      this.GridLinesPage.Location = new System.Drawing.Point( 4, 40 );
      this.GridLinesPage.Name = "GridLinesPage";
      this.GridLinesPage.Size = new System.Drawing.Size( 365, 297 );
      this.GridLinesPage.TabIndex = 2;
      this.GridLinesPage.Text = "Grid Lines";
      // 
      // GridlinesPropertyGrid
      // 
      this.GridlinesPropertyGrid.CommandsVisibleIfAvailable = true;
      this.GridlinesPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridlinesPropertyGrid.HelpVisible = false;
      this.GridlinesPropertyGrid.LargeButtons = false;
      this.GridlinesPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.GridlinesPropertyGrid.Name = "GridlinesPropertyGrid";
      this.GridlinesPropertyGrid.Size = new System.Drawing.Size( 365, 182 );
      this.GridlinesPropertyGrid.TabIndex = 7;
      this.GridlinesPropertyGrid.Text = "GridLinesPropertyGrid";
      this.GridlinesPropertyGrid.ToolbarVisible = false;
      this.GridlinesPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.GridlinesPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // GridlinesPanel
      // 
      this.GridlinesPanel.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.groupBox2} );
      this.GridlinesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.GridlinesPanel.Location = new System.Drawing.Point( 0, 182 );
      this.GridlinesPanel.Name = "GridlinesPanel";
      this.GridlinesPanel.Size = new System.Drawing.Size( 365, 115 );
      this.GridlinesPanel.TabIndex = 4;
      // 
      // TicksPage
      // 
      this.TicksPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.TicksPropertyGrid} );
      this.TicksPage.Location = new System.Drawing.Point( 4, 40 );
      this.TicksPage.Name = "TicksPage";
      this.TicksPage.Size = new System.Drawing.Size( 365, 297 );
      this.TicksPage.TabIndex = 3;
      this.TicksPage.Text = "Ticks";
      // 
      // TicksPropertyGrid
      // 
      this.TicksPropertyGrid.CommandsVisibleIfAvailable = true;
      this.TicksPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TicksPropertyGrid.HelpVisible = false;
      this.TicksPropertyGrid.LargeButtons = false;
      this.TicksPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.TicksPropertyGrid.Name = "TicksPropertyGrid";
      this.TicksPropertyGrid.Size = new System.Drawing.Size( 365, 297 );
      this.TicksPropertyGrid.TabIndex = 7;
      this.TicksPropertyGrid.Text = "TicksPropertyGrid";
      this.TicksPropertyGrid.ToolbarVisible = false;
      this.TicksPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.TicksPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // TextsPage
      // 
      this.TextsPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.TextsPropertyGrid,
            this.panel2} );
      this.TextsPage.Location = new System.Drawing.Point( 4, 40 );
      this.TextsPage.Name = "TextsPage";
      this.TextsPage.Size = new System.Drawing.Size( 365, 297 );
      this.TextsPage.TabIndex = 8;
      this.TextsPage.Text = "Texts";
      // 
      // TextsPropertyGrid
      // 
      this.TextsPropertyGrid.CommandsVisibleIfAvailable = true;
      this.TextsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TextsPropertyGrid.HelpVisible = false;
      this.TextsPropertyGrid.LargeButtons = false;
      this.TextsPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.TextsPropertyGrid.Name = "TextsPropertyGrid";
      this.TextsPropertyGrid.Size = new System.Drawing.Size( 365, 236 );
      this.TextsPropertyGrid.TabIndex = 9;
      this.TextsPropertyGrid.Text = "TextsPropertyGrid";
      this.TextsPropertyGrid.ToolbarVisible = false;
      this.TextsPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.TextsPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // panel2
      // 
      this.panel2.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.TextLayoutCombo,
            this.label3} );
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point( 0, 236 );
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size( 365, 61 );
      this.panel2.TabIndex = 6;
      // 
      // PositionPage
      // 
      this.PositionPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.PositionPropertyGrid,
            this.PosPanel} );
      this.PositionPage.Location = new System.Drawing.Point( 4, 40 );
      this.PositionPage.Name = "PositionPage";
      this.PositionPage.Size = new System.Drawing.Size( 365, 297 );
      this.PositionPage.TabIndex = 4;
      this.PositionPage.Text = "Position";
      // 
      // PositionPropertyGrid
      // 
      this.PositionPropertyGrid.CommandsVisibleIfAvailable = true;
      this.PositionPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PositionPropertyGrid.HelpVisible = false;
      this.PositionPropertyGrid.LargeButtons = false;
      this.PositionPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.PositionPropertyGrid.Name = "PositionPropertyGrid";
      this.PositionPropertyGrid.Size = new System.Drawing.Size( 365, 182 );
      this.PositionPropertyGrid.TabIndex = 8;
      this.PositionPropertyGrid.Text = "TicksPropertyGrid";
      this.PositionPropertyGrid.ToolbarVisible = false;
      this.PositionPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.PositionPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // PosPanel
      // 
      this.PosPanel.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.groupBox1} );
      this.PosPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PosPanel.Location = new System.Drawing.Point( 0, 182 );
      this.PosPanel.Name = "PosPanel";
      this.PosPanel.Size = new System.Drawing.Size( 365, 115 );
      this.PosPanel.TabIndex = 9;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.groupBox1.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.PosDataGrid} );
      this.groupBox1.Location = new System.Drawing.Point( 8, 8 );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size( 350, 102 );
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Synchronize position with value displayed on another axis";
      // 
      // RulerPage
      // 
      this.RulerPage.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.RulerPropertyGrid} );
      this.RulerPage.Location = new System.Drawing.Point( 4, 40 );
      this.RulerPage.Name = "RulerPage";
      this.RulerPage.Size = new System.Drawing.Size( 365, 297 );
      this.RulerPage.TabIndex = 9;
      this.RulerPage.Text = "Ruler";
      // 
      // RulerPropertyGrid
      // 
      this.RulerPropertyGrid.CommandsVisibleIfAvailable = true;
      this.RulerPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RulerPropertyGrid.HelpVisible = false;
      this.RulerPropertyGrid.LargeButtons = false;
      this.RulerPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.RulerPropertyGrid.Name = "RulerPropertyGrid";
      this.RulerPropertyGrid.Size = new System.Drawing.Size( 365, 297 );
      this.RulerPropertyGrid.TabIndex = 10;
      this.RulerPropertyGrid.Text = "RulerPropertyGrid";
      this.RulerPropertyGrid.ToolbarVisible = false;
      this.RulerPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.RulerPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // StripesPage
      // 
      this.StripesPage.Location = new System.Drawing.Point( 4, 40 );
      this.StripesPage.Name = "StripesPage";
      this.StripesPage.Size = new System.Drawing.Size( 365, 297 );
      this.StripesPage.TabIndex = 6;
      this.StripesPage.Text = "Stripes";
      // 
      // LabelsPage
      // 
      this.LabelsPage.Location = new System.Drawing.Point( 4, 40 );
      this.LabelsPage.Name = "LabelsPage";
      this.LabelsPage.Size = new System.Drawing.Size( 365, 297 );
      this.LabelsPage.TabIndex = 7;
      this.LabelsPage.Text = "Custom Labels";
      // 
      // PosDataGrid
      // 
      this.PosDataGrid.AllowSorting = false;
      this.PosDataGrid.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.PosDataGrid.CaptionVisible = false;
      this.PosDataGrid.DataMember = "";
      this.PosDataGrid.DataSource = this.PosDataView;
      this.PosDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.PosDataGrid.Location = new System.Drawing.Point( 8, 19 );
      this.PosDataGrid.Name = "PosDataGrid";
      this.PosDataGrid.Size = new System.Drawing.Size( 334, 75 );
      this.PosDataGrid.TabIndex = 0;
      // 
      // PosDataView
      // 
      this.PosDataView.AllowDelete = false;
      this.PosDataView.AllowNew = false;
      // 
      // NAxisUserControl
      // 
      this.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.AxisTab,
            this.splitter1} );
      this.Name = "NAxisUserControl";
      this.Size = new System.Drawing.Size( 373, 342 );
      this.Load += new System.EventHandler( this.NAxisUserControl_Load );
      this.groupBox2.ResumeLayout( false );
      this.AxisTab.ResumeLayout( false );
      this.GeneralPage.ResumeLayout( false );
      this.ScalePage.ResumeLayout( false );
      this.ScaleTab.ResumeLayout( false );
      this.DimensionPage.ResumeLayout( false );
      this.NumericPage.ResumeLayout( false );
      this.LogarithmicPage.ResumeLayout( false );
      this.DateTimePage.ResumeLayout( false );
      this.GridLinesPage.ResumeLayout( false );
      this.GridlinesPanel.ResumeLayout( false );
      this.TicksPage.ResumeLayout( false );
      this.TextsPage.ResumeLayout( false );
      this.panel2.ResumeLayout( false );
      this.PositionPage.ResumeLayout( false );
      this.PosPanel.ResumeLayout( false );
      this.groupBox1.ResumeLayout( false );
      this.RulerPage.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.PosDataGrid ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.PosDataView ) ).EndInit();
      this.ResumeLayout( false );

    }

    #endregion

    #region Base class overrides

    /// <summary>
    /// Does nothing when obj is null. It writes into the passed object, which is cast to Axis
    /// rather than taken from m_Axis.
    /// </summary>
    public override void UpdateObject( ref object obj )
    {
      if( obj == null )
        return;
      
      Axis Axis = (Axis)obj;

      // Each allowed wall whose index is not checked gets its gridlines hidden, so the checked
      // state fully replaces the stored wall settings.
      for( int i = 0; i < Axis.m_arrAllowedWalls.Count; i++ )
      {
        ChartWallType WallType = (ChartWallType)Axis.m_arrAllowedWalls[i];
        bool bShowMajorInThisWall = MajorGridlinesList.CheckedIndices.Contains( i );
        bool bShowMinorInThisWall = MinorGridlinesList.CheckedIndices.Contains( i );
        Axis.SetMajorShowAtWall( WallType, bShowMajorInThisWall );
        Axis.SetMinorShowAtWall( WallType, bShowMinorInThisWall );

      }

      // Example: if the third scale page (Logarithmic) is selected, index 2 is cast to
      // AxisScaleMode.
      Axis.ScaleMode = (AxisScaleMode)this.ScaleTab.SelectedIndex;

      // UpdateOutCollection runs before m_CollectionOut is read, so that the collection reflects
      // the edits made in the embedded form.
      m_ConstLinesForm.UpdateOutCollection();
      Axis.ConstLines = (AxisConstLineCollection)m_ConstLinesForm.m_CollectionOut;

      m_StripesForm.UpdateOutCollection();
      Axis.Stripes = (AxisStripeCollection)m_StripesForm.m_CollectionOut;

      m_LabelsForm.UpdateOutCollection();
      Axis.CustomLabels = (AxisLabelCollection)m_LabelsForm.m_CollectionOut;


    }

    /// <summary>
    /// The tab pages are cleared first, so a null object leaves an empty tab control.
    /// </summary>
    public override void UpdateFromObject( object obj )
    {
      AxisTab.TabPages.Clear();

      if( obj == null )
      {
        return;
      }

      m_Axis = (Axis)obj;

      // The tab control stays hidden with layout suspended while pages are added, and both are
      // undone at the end of the method.
      AxisTab.Visible = false;
      AxisTab.SuspendLayout();

      // General Page
      AxisTab.TabPages.Add( this.GeneralPage );
      // These attributes limit the grid to the listed categories, so each page shows only its own
      // share of the axis properties.
      System.ComponentModel.AttributeCollection Attributes = new System.ComponentModel.AttributeCollection(
        new System.ComponentModel.CategoryAttribute( "Appearance" ),
        new System.ComponentModel.CategoryAttribute( "General" ),
        new System.ComponentModel.CategoryAttribute( "Polar Axis Specific" ),
        new System.ComponentModel.CategoryAttribute( "Radar Axis Specific" )
      );
      GeneralPropertyGrid.BrowsableAttributes = Attributes;
      GeneralPropertyGrid.SelectedObject = m_Axis;

      // Scale Page
      AxisTab.TabPages.Add( this.ScalePage );
        // All four scale grids are bound whatever the current mode, and the selected page then
        // follows the axis ScaleMode.
        this.DimensionPropertyGrid.SelectedObject= m_Axis.DimensionScale;
        this.NumericPropertyGrid.SelectedObject = m_Axis.NumericScale;
        this.LogarithmicPropertyGrid.SelectedObject = m_Axis.LogarithmicScale;
        this.DateTimePropertyGrid.SelectedObject = m_Axis.DateTimeScale;

        this.ScaleTab.SelectedIndex = (int)m_Axis.ScaleMode;
 
      // Gridlines Page
      AxisTab.TabPages.Add( this.GridLinesPage );
      Attributes = new System.ComponentModel.AttributeCollection(
        new System.ComponentModel.CategoryAttribute( "Gridlines" )
      );
      GridlinesPropertyGrid.BrowsableAttributes = Attributes;
      GridlinesPropertyGrid.SelectedObject = m_Axis;

      // Polar and radar axes get no wall checklists, so the panel is hidden for them.
      if( m_Axis is PolarAxis || m_Axis is RadarAxis )
      {
        GridlinesPanel.Visible = false;
      }
      else
      {
        GridlinesPanel.Visible = true;

        // Fill Gridlines List
        MajorGridlinesList.Items.Clear();
        MinorGridlinesList.Items.Clear();

        // The lists are filled in the order of m_arrAllowedWalls, and each item's checked state
        // comes from the axis's current wall setting.
        Chart Chart = m_Axis.m_Chart;

        for( int i = 0; i < m_Axis.m_arrAllowedWalls.Count; i++ )
        {

          ChartWall Wall = Chart.Walls.GetWall( (ChartWallType)m_Axis.m_arrAllowedWalls[i] );
          bool bInMajorList = m_Axis.GetMajorShowAtWall( Wall.m_Type );
          bool bInMinorList = m_Axis.GetMinorShowAtWall( Wall.m_Type );

          MajorGridlinesList.Items.Add( Wall.GetName(), bInMajorList );
          MinorGridlinesList.Items.Add( Wall.GetName(), bInMinorList );

        }

      }

      // Ticks Page
      AxisTab.TabPages.Add( this.TicksPage );
      Attributes = new System.ComponentModel.AttributeCollection(
        new System.ComponentModel.CategoryAttribute( "Major Ticks" ),
        new System.ComponentModel.CategoryAttribute( "Minor Ticks" )
      );
      this.TicksPropertyGrid.BrowsableAttributes = Attributes;
      this.TicksPropertyGrid.SelectedObject = m_Axis;

      // Texts Page
      AxisTab.TabPages.Add( this.TextsPage ); 
      Attributes = new System.ComponentModel.AttributeCollection(
        new System.ComponentModel.CategoryAttribute( "Texts" )
      );
      TextsPropertyGrid.BrowsableAttributes = Attributes;
      TextsPropertyGrid.SelectedObject = m_Axis;


      // Position Page
      AxisTab.TabPages.Add( this.PositionPage );
      Attributes = new System.ComponentModel.AttributeCollection(
        new System.ComponentModel.CategoryAttribute( "Position" )
      );
      this.PositionPropertyGrid.BrowsableAttributes = Attributes;
      this.PositionPropertyGrid.SelectedObject = m_Axis;
      // Builds the position table, or hides it for polar and radar axes.
      this.UpdatePositionPanel();
 

      // Ruler Page
      AxisTab.TabPages.Add( this.RulerPage );
      this.RulerPropertyGrid.SelectedObject = m_Axis.m_AxisRuler;

            
      // Const Lines Page
      AxisTab.TabPages.Add( this.ConstLinesPage );
      // The previous embedded form is removed before a new one is made for this axis.
      ConstLinesPage.Controls.Clear();
      m_ConstLinesForm = new NAxisConstLineCollectionForm( false );
      ConstLinesPage.Controls.Add( m_ConstLinesForm );
      // The input collection is assigned before UpdateFromInCollection, which loads the form from
      // it.
      m_ConstLinesForm.m_CollectionIn = m_Axis.m_AxisConstlines;
      m_ConstLinesForm.UpdateFromInCollection();
      // The form is borderless and fills the page, so it appears as part of the tab.
      m_ConstLinesForm.FormBorderStyle = FormBorderStyle.None;
      m_ConstLinesForm.Dock = DockStyle.Fill;
      m_ConstLinesForm.Show();
      

      // Stripes Page
      AxisTab.TabPages.Add( this.StripesPage );
      StripesPage.Controls.Clear();
      m_StripesForm = new NAxisStripeCollectionForm( false );
      StripesPage.Controls.Add( m_StripesForm );
      m_StripesForm.m_CollectionIn = m_Axis.m_AxisStripes;
      m_StripesForm.UpdateFromInCollection();
      m_StripesForm.FormBorderStyle = FormBorderStyle.None;
      m_StripesForm.Dock = DockStyle.Fill;
      m_StripesForm.Show();

      // Labels Page
      AxisTab.TabPages.Add( this.LabelsPage );
      LabelsPage.Controls.Clear();
      m_LabelsForm = new NAxisLabelCollectionForm( false );
      LabelsPage.Controls.Add( m_LabelsForm );
      m_LabelsForm.m_CollectionIn = m_Axis.m_AxisCustomLabels;
      m_LabelsForm.UpdateFromInCollection();
      m_LabelsForm.FormBorderStyle = FormBorderStyle.None;
      m_LabelsForm.Dock = DockStyle.Fill;
      m_LabelsForm.Show();

      AxisTab.ResumeLayout();
      AxisTab.Visible = true;
    }
    #endregion

    /// <summary>
    /// Builds a DataTable listing every other axis of the chart whose orientation differs from this
    /// one's, with the stored position value and sync flag. Example: when editing axis 0, if axis 1
    /// has a different orientation and axis 2 the same, only axis 1 is listed. An axis with no
    /// stored position gets the row value 0 and false.
    /// </summary>
    private void UpdatePositionPanel()
    {
      if( m_Axis is PolarAxis || m_Axis is RadarAxis )
      {
        PosPanel.Visible = false;
      }
      else
      {
        PosPanel.Visible = true;

        DataTable dt = new DataTable( "Data" );
        DataColumn dc;
        // Id and name are read-only; only Value and Synchronize can be edited.
        dc = dt.Columns.Add( "Axis Id", typeof( int ) );
        dc.ReadOnly = true;
        dc = dt.Columns.Add( "Axis Name", typeof( string ) );
        dc.ReadOnly = true;
        dt.Columns.Add( "Value", typeof( double ) );
        dt.Columns.Add( "Synchronize", typeof( bool ) );

        foreach( Axis axis in m_Axis.m_Chart.m_Axes )
        {
          if( axis.AxisId == m_Axis.AxisId )
            continue;

          if( axis.m_AxisOrientation == m_Axis.m_AxisOrientation )
            continue;

          NAxisPosition pos = m_Axis.m_arrAxisPositions.GetByAxisId( axis.AxisId );

          double dTmpVal;
          bool bTmpSync;
          if( pos == null )
          {
            dTmpVal = 0;
            bTmpSync = false;
          }
          else
          {
            dTmpVal = pos.m_dValue;
            bTmpSync = pos.m_bSynchronize;
          }

          object[] values = new object[ 4 ] { axis.AxisId, axis.GetName(), dTmpVal, bTmpSync };
          dt.Rows.Add( values );
        }

        PosDataView.Table = dt;

        // Column styles map by column name, and the table style maps to the table name "Data" set
        // above, so both names must stay in step.
        DataGridTableStyle dgridTable = new DataGridTableStyle();
        DataGridColumnStyle dgridCol = null;

        dgridCol = new DataGridTextBoxColumn();
        dgridCol.HeaderText = "Axis Id";
        dgridCol.MappingName = "Axis Id";
        dgridTable.GridColumnStyles.Add( dgridCol );
        dgridCol = new DataGridTextBoxColumn();

        dgridCol.HeaderText = "Axis Name";
        dgridCol.MappingName = "Axis Name";
        dgridTable.GridColumnStyles.Add( dgridCol );
        dgridCol = new DataGridTextBoxColumn();
        dgridCol.HeaderText = "Value";
        dgridCol.MappingName = "Value";
        dgridTable.GridColumnStyles.Add( dgridCol );
        dgridCol = new DataGridBoolColumn();
        ( (DataGridBoolColumn)dgridCol ).AllowNull = false;
        dgridCol.HeaderText = "Synchronize";
        dgridCol.MappingName = "Synchronize";
        dgridTable.GridColumnStyles.Add( dgridCol );
        PosDataGrid.TableStyles.Clear();
        dgridTable.DataGrid = PosDataGrid;
        dgridTable.MappingName = "Data";
        PosDataGrid.TableStyles.Add( dgridTable );
        // The RowChanged handler is attached to the table just built, so each committed row edit
        // calls OnPosGridRowChanged.
        PosDataGrid.AllowSorting = false;
        ( (DataView)PosDataGrid.DataSource ).Table.RowChanged += new DataRowChangeEventHandler( OnPosGridRowChanged );
      }
    }

    /// <summary>
    /// Reads columns by position: 0 is the axis id, 2 the value and 3 the sync flag, matching the
    /// order the columns were added in UpdatePositionPanel.
    /// </summary>
    protected void OnPosGridRowChanged( System.Object sender, DataRowChangeEventArgs args )
    {
      int axisId = (int)args.Row[ 0 ];
      double value = CommonFunctions.ToDouble( args.Row[ 2 ] );
      bool sync = (bool)args.Row[ 3 ];
      try
      {
        // Moves the axis at once instead of waiting for UpdateObject.
        m_Axis.PositionAxis( axisId, value, sync );
      }
      catch( Exception ex )
      {
        // When positioning throws, the message is shown and the row's sync flag is cleared, so the
        // table does not stay marked as synchronized.
        MessageBox.Show( ex.Message );
        args.Row[ 3 ] = false;
        PosDataGrid.Refresh();
      }
    }

    private void TextLayoutCombo_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      // An index of -1 means no item is selected, so nothing is applied.
      if( TextLayoutCombo.SelectedIndex == -1 )
        return;

      // The combo index is cast to PredefinedTextLayout, so the item order set in
      // InitializeComponent must follow that enum's order.
      m_Axis.SetPredefinedTextLayout( (PredefinedTextLayout)TextLayoutCombo.SelectedIndex );

      // The General grid is refreshed so it shows the values the layout change set.
      GeneralPropertyGrid.Refresh();
    }

    /// <summary>
    /// On load, the toolbar and help pane are turned on for all ten property grids, overriding the
    /// false values set in InitializeComponent.
    /// </summary>
    private void NAxisUserControl_Load( object sender, System.EventArgs e )
    {
      System.Collections.ArrayList list = new System.Collections.ArrayList();
      list.Add( GeneralPropertyGrid );
      list.Add( DimensionPropertyGrid );
      list.Add( NumericPropertyGrid );
      list.Add( LogarithmicPropertyGrid );
      list.Add( DateTimePropertyGrid );
      list.Add( GridlinesPropertyGrid );
      list.Add( TicksPropertyGrid );
      list.Add( PositionPropertyGrid );
      list.Add( TextsPropertyGrid);
      list.Add( RulerPropertyGrid );

      foreach( PropertyGrid pg in list )
      {
        pg.ToolbarVisible = true;
        pg.HelpVisible = true;
      }
    }

    private void AxisTab_SelectedIndexChanged( object sender, System.EventArgs e )
    {

    }

  }
}
