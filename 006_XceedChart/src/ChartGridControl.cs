using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.ComponentModel.Design.Serialization;

using Xceed;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;


namespace Xceed.Chart
{
/// <summary>
/// Grid control for viewing and editing the series data of a chart control.
/// </summary>

[ClassInterfaceAttribute(ClassInterfaceType.AutoDual),

ToolboxBitmap( typeof(ChartGridControl) )]

public class ChartGridControl : UserControl {

  /// <summary>
  /// Specifies what toolbar buttons should be available.
  /// </summary>
  protected   ChartGridButtonsMask        m_ChartGridButtonsMask;
  /// <summary>
  /// Specifies if the toolbar it visible.
  /// </summary>
  protected   bool                        m_bToolbarVisible;

  /// <summary>
  /// Specifies the currently visible chart.
  /// </summary>
  protected   int                         m_nCurChart;

  /// <summary>
  /// Specifies the currently visible series.
  /// </summary>
  protected   int                         m_nCurSeries;

  /// <summary>
  /// ChartControl assoicated with this control.
  /// </summary>
  protected   ChartControl                m_ChartControl;

  /// <summary>
  /// Context menu to show additional buttons.
  /// </summary>
  protected   System.Windows.Forms.ContextMenu SeriesMenu;

  /// <summary>
  /// Whether the grid is currently tied to the chart control and kept updated at the same time.
  /// </summary>
  protected   bool                        m_bBindToChart;

  /// <summary>
  /// Imagelist for the buttons on the toolbar.
  /// </summary>
  protected   System.Windows.Forms.ImageList             ImageList;

  /// <summary>
  /// Grid used to edit chart data.
  /// </summary>
  protected   DataSeriesGrid              Grid;

  private     System.Windows.Forms.Splitter              splitter3;
  private     System.Windows.Forms.Panel                 ControlPanel;
  /// <summary>
  /// Toolbar with all the buttons to control the control.
  /// </summary>
  protected   System.Windows.Forms.ToolBar               GridToolBar;
  private     System.Windows.Forms.Splitter              splitter2;
  private     System.Windows.Forms.ComboBox              SeriesCombo;
  private     System.Windows.Forms.Splitter              splitter1;
  private     System.Windows.Forms.ComboBox              ChartCombo;
  /// <summary>
  /// Button to toggle whether appearance data should be shown.
  /// </summary>
  protected   System.Windows.Forms.ToolBarButton         ShowAppearanceButton;
  /// <summary>
  /// Button to toggle whether interactive data should be shown.
  /// </summary>
  protected   System.Windows.Forms.ToolBarButton         ShowInteractivityButton;
  /// <summary>
  /// Button to update the grid with the data from the currently selected series in the chart control.
  /// </summary>
  protected   System.Windows.Forms.ToolBarButton         UpdateFromSeriesButton;
  /// <summary>
  /// Button to update the currently selected series in the chart control from the data in the grid.
  /// </summary>
  protected   System.Windows.Forms.ToolBarButton         UpdateSeriesButton;
  /// <summary>
  /// Button to toggle whether the grid should be continually connected to the chart control.
  /// </summary>
  protected   System.Windows.Forms.ToolBarButton         BindToChartButton;

  private System.ComponentModel.IContainer components;

  /// <summary>
  /// Creates and initializes a new instance of ChartGridControl
  /// </summary>
  public ChartGridControl() {

    // -1 for chart and series means nothing is selected until a chart control is assigned and its
    // combos are filled.
    InitializeComponent();

    m_ChartControl = null;
    m_nCurChart = -1;
    m_nCurSeries = -1;
    m_bToolbarVisible = true;
    m_ChartGridButtonsMask = ChartGridButtonsMask.All;
    m_bBindToChart = false;

    // Subscribing here lets each new data source on the grid have its table's row events hooked
    // for live binding.
    Grid.DataSourceChanged += new EventHandler( OnDataSourceChanged );

  } // ChartGridControl()

    /// <summary>
    /// Sets or returns the control attached to the grid.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Category( "Xceed Chart Grid" )]
    [Description( "The ChartControl associated with the grid." )]
    public ChartControl ChartControl {
      get {
        return m_ChartControl;
      }
      set {
        // Assigning refills the chart combo. That selects the first chart and then its first
        // series; null clears both combos and the grid.
        m_ChartControl = value;
        UpdateChartCombo();
      }
    } // ChartControl

    /// <summary>
    /// Used to synchronize the data in the grid with the chart
    /// </summary>
    [Category( "Xceed Chart Grid" )]
    [Description( "Updates the grid control from the associated chart." )]
    public void UpdateFromChart() {
      // This re-reads the chart list, so the selection always returns to the first chart and its
      // first series.
      UpdateChartCombo();
    }

    [Category( "Xceed Chart Grid" )]
    [Description( "Controls the buttons displayed in the toolbar." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public ChartGridButtonsMask ChartGridButtonsMask {
      get {
        return m_ChartGridButtonsMask;
      }
      set {
        m_ChartGridButtonsMask = value;
        // Toolbar visibility is recomputed on every change, so the mask and ToolbarVisible can be
        // set in either order.
        UpdateToolbar();
      }
    } // ChartGridButtonsMask

    /// <summary>
    /// Sets or returns whether the associated toolbar is visible.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Category( "Xceed Chart Grid" )]
    [Description( "Indicates if the toolbar is visible." )]
    public bool ToolbarVisible {
      get {
        return m_bToolbarVisible;
      }
      set {
        m_bToolbarVisible = value;
        UpdateToolbar();
      }
    } // ToolbarVisible

    /// <summary>
    /// Controls the data grid used for viewing and editing the chart data
    /// </summary>
    [ Description( "The data series grid." ),
      Category( "Xceed Chart Grid" ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
    public DataSeriesGrid DataSeriesGrid {
      get {
        return Grid;
      }
      set {
        Grid = value;

        // A replacement grid must be docked and hooked the same way the designer grid is, or row
        // edits would never reach the chart.
        Grid.Dock = DockStyle.Fill;
        Grid.DataSourceChanged += new EventHandler( OnDataSourceChanged );

        // Child controls are rebuilt so the replacement grid takes the place of the previous one
        // in the layout.
        this.Controls.Clear();
        this.Controls.AddRange( new Control[] {
                      splitter3,
                      Grid,
                      ControlPanel } );
      }
    }

    /// <summary>
    /// Sets or returns whether the grid control should be continually tied to the chart control.
    /// </summary>
    [ Description( "Binds the grid to the chart control" ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
      Category( "Xceed Chart Grid" ) ]
    public bool BindToChart {
      get {
        return m_bBindToChart;
      }
      set {
        m_bBindToChart = value;
        // While bound, every row edit already writes to the series, so the manual copy buttons are
        // disabled.
        UpdateSeriesButton.Enabled = !m_bBindToChart;
        UpdateFromSeriesButton.Enabled = !m_bBindToChart;
        // This button is not a toggle style, so its pushed look is driven from here.
        BindToChartButton.Pushed = m_bBindToChart;
      }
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
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChartGridControl));
      this.ImageList = new System.Windows.Forms.ImageList(this.components);
      this.SeriesMenu = new System.Windows.Forms.ContextMenu();
      this.Grid = new DataSeriesGrid();
      this.splitter3 = new System.Windows.Forms.Splitter();
      this.ControlPanel = new System.Windows.Forms.Panel();
      this.GridToolBar = new System.Windows.Forms.ToolBar();
      this.ShowAppearanceButton = new System.Windows.Forms.ToolBarButton();
      this.ShowInteractivityButton = new System.Windows.Forms.ToolBarButton();
      this.UpdateFromSeriesButton = new System.Windows.Forms.ToolBarButton();
      this.UpdateSeriesButton = new System.Windows.Forms.ToolBarButton();
      this.BindToChartButton = new System.Windows.Forms.ToolBarButton();
      this.splitter2 = new System.Windows.Forms.Splitter();
      this.SeriesCombo = new System.Windows.Forms.ComboBox();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.ChartCombo = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.ControlPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // ImageList
      // 
      this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
      this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
      this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // Grid
      // 
      this.Grid.DataMember = "";
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.ExcludedSeries = Xceed.Chart.Core.DataSeriesMask.Interactivity;
      this.Grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.Grid.IncludedSeries = Xceed.Chart.Core.DataSeriesMask.ChartSeries;
      this.Grid.Location = new System.Drawing.Point(0, 25);
      this.Grid.Name = "Grid";
      this.Grid.Size = new System.Drawing.Size(403, 261);
      this.Grid.TabIndex = 0;
      // 
      // splitter3
      // 
      this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitter3.Enabled = false;
      this.splitter3.Location = new System.Drawing.Point(0, 25);
      this.splitter3.Name = "splitter3";
      this.splitter3.Size = new System.Drawing.Size(403, 5);
      this.splitter3.TabIndex = 7;
      this.splitter3.TabStop = false;
      // 
      // ControlPanel
      // 
      this.ControlPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                this.GridToolBar,
                                                                                this.splitter2,
                                                                                this.SeriesCombo,
                                                                                this.splitter1,
                                                                                this.ChartCombo});
      this.ControlPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.ControlPanel.Name = "ControlPanel";
      this.ControlPanel.Size = new System.Drawing.Size(403, 25);
      this.ControlPanel.TabIndex = 6;
      // 
      // GridToolBar
      // 
      this.GridToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.GridToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                    this.ShowAppearanceButton,
                                                                                    this.ShowInteractivityButton,
                                                                                    this.UpdateFromSeriesButton,
                                                                                    this.UpdateSeriesButton,
                                                                                    this.BindToChartButton});
      this.GridToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridToolBar.DropDownArrows = true;
      this.GridToolBar.ImageList = this.ImageList;
      this.GridToolBar.Location = new System.Drawing.Point(200, 0);
      this.GridToolBar.Name = "GridToolBar";
      this.GridToolBar.ShowToolTips = true;
      this.GridToolBar.Size = new System.Drawing.Size(203, 25);
      this.GridToolBar.TabIndex = 3;
      this.GridToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.GridToolBar_ButtonClick);
      // 
      // ShowAppearanceButton
      // 
      this.ShowAppearanceButton.ImageIndex = 0;
      this.ShowAppearanceButton.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.ShowAppearanceButton.ToolTipText = "Show Appearance Data";
      // 
      // ShowInteractivityButton
      // 
      this.ShowInteractivityButton.ImageIndex = 1;
      this.ShowInteractivityButton.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.ShowInteractivityButton.ToolTipText = "Show Interactivity Data";
      // 
      // UpdateFromSeriesButton
      // 
      this.UpdateFromSeriesButton.ImageIndex = 2;
      this.UpdateFromSeriesButton.ToolTipText = "Update Grid From Series";
      // 
      // UpdateSeriesButton
      // 
      this.UpdateSeriesButton.ImageIndex = 3;
      this.UpdateSeriesButton.ToolTipText = "Update Series From Grid";
      // 
      // BindToChartButton
      // 
      this.BindToChartButton.ImageIndex = 4;
      this.BindToChartButton.ToolTipText = "Binds the Chart to the Grid";
      // 
      // splitter2
      // 
      this.splitter2.Location = new System.Drawing.Point(197, 0);
      this.splitter2.Name = "splitter2";
      this.splitter2.Size = new System.Drawing.Size(3, 25);
      this.splitter2.TabIndex = 7;
      this.splitter2.TabStop = false;
      // 
      // SeriesCombo
      // 
      this.SeriesCombo.Dock = System.Windows.Forms.DockStyle.Left;
      this.SeriesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.SeriesCombo.Location = new System.Drawing.Point(100, 0);
      this.SeriesCombo.Name = "SeriesCombo";
      this.SeriesCombo.Size = new System.Drawing.Size(97, 21);
      this.SeriesCombo.TabIndex = 4;
      this.SeriesCombo.SelectedIndexChanged += new System.EventHandler(this.SeriesCombo_SelectedIndexChanged);
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(97, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 25);
      this.splitter1.TabIndex = 6;
      this.splitter1.TabStop = false;
      // 
      // ChartCombo
      // 
      this.ChartCombo.Dock = System.Windows.Forms.DockStyle.Left;
      this.ChartCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ChartCombo.Name = "ChartCombo";
      this.ChartCombo.Size = new System.Drawing.Size(97, 21);
      this.ChartCombo.TabIndex = 5;
      this.ChartCombo.SelectedIndexChanged += new System.EventHandler(this.ChartCombo_SelectedIndexChanged);
      // 
      // ChartGridControl
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.Grid,
                                                                  this.splitter3,
                                                                  this.ControlPanel});
      this.Name = "ChartGridControl";
      this.Size = new System.Drawing.Size(403, 286);
      this.Load += new System.EventHandler(this.ChartGridControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.ControlPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Processes the ButtonClick event for the toolbar.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    void GridToolBar_ButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e ) {

      if( e.Button == UpdateSeriesButton ) {
        Grid.UpdateSeries( GetSeries() );
        // The null check lets the grid be used without an attached chart control.
        if( m_ChartControl != null ) m_ChartControl.Refresh();
      }
      else if( e.Button == UpdateFromSeriesButton ) {
        Grid.UpdateFromSeries( GetSeries() );
      }
      else if( e.Button == ShowAppearanceButton ) {
        // Grid edits are written to the series first, because reloading after the mask change
        // would otherwise discard them.
        Grid.UpdateSeries( GetSeries() );
        UpdateSeriesMask();
        Grid.UpdateFromSeries( GetSeries() );
      }
      else if( e.Button == ShowInteractivityButton ) {
        Grid.UpdateSeries( GetSeries() );
        UpdateSeriesMask();
        Grid.UpdateFromSeries( GetSeries() );
      }
      else if( e.Button == BindToChartButton ) {
        // Going through the property keeps the copy buttons and the pushed state in step with the
        // flag.
        BindToChart = !m_bBindToChart;
      }

    } // GridToolBar_ButtonClick()

    /// <summary>
    /// Processes the Load even for the control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    void ChartGridControl_Load( object sender, EventArgs e ) {
    } // ChartGridControl_Load()

    /// <summary>
    /// Updates the visible buttons available in the toolbar.
    /// </summary>
    private void UpdateToolbar() {
      // A hidden toolbar hides the whole panel, combos included, whatever the mask says.
      if( !m_bToolbarVisible ) {
        ControlPanel.Visible = false;
        Invalidate();
        return;
      }

      ControlPanel.Visible = true;
      // All shows every control directly. Any other mask shows a control only when its own flag
      // bit is set.
      if( m_ChartGridButtonsMask == ChartGridButtonsMask.All ) {
        ChartCombo.Visible = true;
        SeriesCombo.Visible = true;
        ShowAppearanceButton.Visible = true;
        ShowInteractivityButton.Visible = true;
        UpdateSeriesButton.Visible = true;
        UpdateFromSeriesButton.Visible = true;
        BindToChartButton.Visible = true;
        Invalidate();
        return;
      }

      ChartCombo.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.SelectChart) != 0);
      SeriesCombo.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.SelectSeries) != 0);
      ShowAppearanceButton.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.ShowAppearance) != 0);
      ShowInteractivityButton.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.ShowInteractivity) != 0);
      UpdateSeriesButton.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.UpdateSeriesFromGrid) != 0);
      UpdateFromSeriesButton.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.UpdateGridFromSeries) != 0);
      BindToChartButton.Visible = ((m_ChartGridButtonsMask & ChartGridButtonsMask.BindToChart) != 0);
      Invalidate();

    } // updateToolbar()

    /// <summary>
    /// Updates our chart combo box.
    /// </summary>
    private void UpdateChartCombo() {
      if( m_ChartControl == null ) {
        ChartCombo.Items.Clear();
        m_nCurChart = -1;
        UpdateSeriesCombo();
        return;
      }

      // Combo positions match the enumeration order of Charts, so a selected index can be used
      // directly as a chart index.
      ChartCombo.Items.Clear();

      foreach( Xceed.Chart.Core.Chart curChart in m_ChartControl.Charts ) {
        ChartCombo.Items.Add( curChart.Name );
      }
      // Clear leaves no selection, so selecting index 0 always raises SelectedIndexChanged. That
      // cascades through SelectChart to the series combo and the grid.
      if( ChartCombo.Items.Count > 0 ) ChartCombo.SelectedIndex = 0;
    } // UpdateChartCombo()

    /// <summary>
    /// Updates our series combo box.
    /// </summary>
    private void UpdateSeriesCombo() {
      // -1 means no chart. Passing null to the grid leaves it with no series to show.
      if( m_nCurChart == -1 ) {
        SeriesCombo.Items.Clear();
        Grid.UpdateFromSeries( null );
        return;
      }

      SeriesCombo.Items.Clear();
      // Here m_nCurChart is not -1, which only happens once a chart control is assigned and its
      // combo has a selection.
      Xceed.Chart.Core.Chart chartCur = m_ChartControl.Charts[m_nCurChart];
      foreach( Series seriesCur in chartCur.Series ) {
        SeriesCombo.Items.Add( seriesCur.Name );
      }
      // As with charts, selecting index 0 raises SelectedIndexChanged and loads that series into
      // the grid.
      if( SeriesCombo.Items.Count > 0 ) SeriesCombo.SelectedIndex = 0;
    } // UpdateSeriesCombo()

    /// <summary>
    /// Updates the series mask.
    /// </summary>
    private void UpdateSeriesMask() {
      // Exclusions follow the toggle states only while they are on screen. When the toolbar is
      // hidden, the grid keeps its current ExcludedSeries.
      if( !ToolbarVisible )
        // if toolbar isn't visible, don't need to update the series mask
        return;

      // The exclusion mask is built from scratch on every call, so earlier exclusions never
      // accumulate.
      DataSeriesMask dsmTemp = DataSeriesMask.Interactivity;
      if( !ShowAppearanceButton.Pushed ) {
        dsmTemp |= DataSeriesMask.Appearance;
      }
      if( !ShowInteractivityButton.Pushed ) {
        dsmTemp |= DataSeriesMask.InteractivityData;
      }

      Grid.ExcludedSeries = dsmTemp;
    } // UpdateSeriesMask()

    /// <summary>
    /// Selects a chart and updates the series combo to show that charts series.
    /// </summary>
    /// <param name="nChartIndex">Chart to select.</param>
    private void SelectChart( int nChartIndex ) {

      m_nCurChart = nChartIndex;

      UpdateSeriesCombo();
    } // SelectChart()

    /// <summary>
    /// Selects a series and updates the data grid to show and allow editing of that series.
    /// </summary>
    /// <param name="nSeries">Series to select.></param>
    private void SelectSeries( int nSeries ) {
      m_nCurSeries = nSeries;
      SeriesBase seriesCur = GetSeries();

      // The mask is applied before loading, so the grid gets the columns that match the current
      // toggles.
      UpdateSeriesMask();
      Grid.UpdateFromSeries( seriesCur );

      UpdateGridCaption();
      m_ChartControl.Refresh();
    } // SelectSeries()

    /// <summary>
    /// Updates the grid caption from the chart control.
    /// </summary>
    private void UpdateGridCaption() {
      Xceed.Chart.Core.Chart chartCur = m_ChartControl.Charts[m_nCurChart];
      SeriesBase seriesCur = GetSeries();
      Grid.CaptionText = "Data for Chart: \"" + chartCur.Name + "\" and Series: \"" + seriesCur.Name + "\"";
    } // UpdateGridCaption()

    /// <summary>
    /// Returns the current series attached to the grid.
    /// </summary>
    /// <returns>Current series attached to the grid.</returns>
    private SeriesBase GetSeries() {
      // Any failure in the lookup gives null instead of an exception: an index of -1, no chart
      // control, or an index past the end of a collection.
      try {
        Xceed.Chart.Core.Chart chart = m_ChartControl.Charts[m_nCurChart];
        SeriesBase series = chart.Series[m_nCurSeries];
        return series;
      }
      catch( Exception ) {
        return null;
      }
    } // GetSeries()

    /// <summary>
    /// Processes the SelectedIndexChanged event for the chart combo.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event args.</param>
    private void ChartCombo_SelectedIndexChanged( object sender, System.EventArgs e ) {
      SelectChart( ChartCombo.SelectedIndex );
    } // ChartCombo_SelectedIndexChanged()

    /// <summary>
    /// Processes the SelectedIndexChanged event for the series combo.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event args.</param>
    private void SeriesCombo_SelectedIndexChanged( object sender, System.EventArgs e ) {
      SelectSeries( SeriesCombo.SelectedIndex );
    } // SeriesCombo_SelectedIndexChanged()

    /// <summary>
    /// Processes the data source changed event to hook up to row changed & row deleted events.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="args">Event args.</param>
    protected void OnDataSourceChanged( object sender, System.EventArgs args ) {
      // Only DataView sources are hooked. Both RowChanged and RowDeleted go to one handler, so
      // edits and deletions both push to the series.
      if( this.Grid.DataSource is System.Data.DataView ) {
        ((System.Data.DataView)this.Grid.DataSource).Table.RowChanged += new System.Data.DataRowChangeEventHandler( OnRowChanged );
        ((System.Data.DataView)this.Grid.DataSource).Table.RowDeleted += new System.Data.DataRowChangeEventHandler( OnRowChanged );
      }
    } // OnDataSourceChanged()

    /// <summary>
    /// Processes the Row changed/deleted events to update the chart control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="args">Event args.></param>
    protected void OnRowChanged( object sender, System.Data.DataRowChangeEventArgs args ) {
      // Row events fire on every edit, but they only write back while the grid is bound. Each
      // write copies the grid into the whole current series and redraws the chart.
      if( !m_bBindToChart ) return;

      Grid.UpdateSeries( GetSeries() );
      if( m_ChartControl != null ) m_ChartControl.Refresh();
    } // OnRowChanged()

} // class ChartGridControl
} // namespace Xceed.Chart
