/*
 * Provides a Windows Forms toolbar that drives a ChartControl. Its buttons load, save and print,
 * open the wizard and editors, and change the active chart's 3D view, margins, size and lighting,
 * plus the control's background frame and mouse drag mode. The constructor stores every button
 * object in m_Buttons so that each ChartToolbarButtons id, cast to int, is its position there,
 * then fills the visible Buttons collection from the ordered id list m_ButtonConfig, so the config
 * decides which buttons show and in what order. A click goes from ToolBar_ButtonClick to the
 * virtual OnToolbarButtonClicked, which finds the command by comparing against GetButtonFromId and
 * lets the wrapper refresh the chart control when it returns true. The cycling buttons and the
 * projection, light and border menus turn an index straight into the matching chart enum, while
 * the chart menu's item positions are used as chart indexes.
 */
using System;
using System.Drawing;
using System.Collections ;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace Xceed.Chart
{
	/// <summary>
	/// Summary description for ChartToolbarControl.
	/// </summary>
	[ToolboxBitmap( typeof( Xceed.Chart.ChartToolbarControl ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	[Serializable]
	public class ChartToolbarControl : System.Windows.Forms.ToolBar
	{
		//---protected variables
		protected int							m_nImageBorder ;

		/// <summary>
		/// Indexes of the last item applied by the cycling buttons, together with m_nImageBorder;
		/// each click adds one and wraps to 0 at the item count of the matching menu. The menu
		/// click handlers apply their own item index and never write these fields, so after a menu
		/// pick the next button click carries on from the old count.
		/// </summary>
		protected int							m_nActiveChart ;
		protected int							m_nProjection ;
		protected int							m_nLightScheme ;

		/// <summary>
		/// Target of every command; it stays null until the ChartControl property is set, and each
		/// handler checks for null before using it.
		/// </summary>
		protected ChartControl					m_ChartControl ;
		/// <summary>
		/// Ordered list of ids that UpdateButtonsFromConfig turns into the visible Buttons
		/// collection; an id may appear more than once, as Separator does in the default list.
		/// </summary>
		protected ChartToolbarButtonsArray		m_ButtonConfig ;
		/// <summary>
		/// Holds every button object at the position equal to its ChartToolbarButtons id cast to
		/// int; GetButtonFromId depends on this, so the Add calls in the constructor must follow
		/// the enum's order.
		/// </summary>
		protected ArrayList						m_Buttons ;
		
		/// <summary>
		/// Small icon list; a button's ImageIndex refers to a position here, and those positions
		/// come from the order in which CreateImageList adds the icons.
		/// </summary>
		protected ImageList						m_ImageListS;
		
		/// <summary>
		/// The projection, light scheme and border menus are filled once in the constructor, while
		/// the chart menu is rebuilt by UpdateChartMenu from the current chart names.
		/// </summary>
		protected ContextMenu					m_ChartMenu ;
		protected ContextMenu					m_LightSchemeMenu ;
		protected ContextMenu					m_ProjectionMenu ;
		protected ContextMenu					m_BorderMenu ;
		
		/// <summary>
		/// Amounts each click of the matching commands adds or subtracts; they are read at click
		/// time, so a new value takes effect on the next click, and no range is checked, so a
		/// negative step reverses the direction.
		/// </summary>
		protected float							m_fElevationStep ;
		protected float							m_fRotationStep ;
		protected float							m_fZoomStep ;
		protected float							m_fOffsetStep ;
		protected float							m_fChartSizeStep ;

    /// <summary>
    /// Initializes a new instance of the <see cref="ChartToolbarControl"/> class.
    /// </summary>
		public ChartToolbarControl()
		{
			// Defaults are 10 for rotation and elevation and 5 for zoom, margin offset and chart
			// size; for example RotateLeft on a Rotation of 30 gives 20.
			m_fElevationStep = 10 ;
			m_fRotationStep = 10 ;
			m_fZoomStep = 5 ;
			m_fOffsetStep = 5 ;
			m_fChartSizeStep = 5 ;

			m_Buttons = new ArrayList() ;

			// The config list is created here but filled only after every button object exists,
			// because filling the toolbar looks those objects up.
			m_ButtonConfig = new ChartToolbarButtonsArray( this ) ;

			m_ImageListS = new ImageList () ;
			// Fills the small icon list from the named embedded resource set; false selects the
			// resource names prefixed with S.
			CreateImageList( m_ImageListS, "Xceed.Chart.SmallToolbarImageList", false ) ;

			ImageList = m_ImageListS ;

			m_ChartMenu = new ContextMenu() ;
			m_LightSchemeMenu = new ContextMenu() ;
			m_ProjectionMenu = new ContextMenu() ;
			m_BorderMenu = new ContextMenu() ;

			m_nActiveChart = 0 ;

			// Item positions in this menu are cast to PredefinedProjection by both the
			// PredefinedProjection button and ProjectionMenuItemClicked, so the items must stay in
			// that enum's order; with 16 items the cycle wraps after index 15.
			m_nProjection = 0 ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Elevated" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Horizontal Left" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Horizontal Right" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Half" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Half Horizontal Left" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Half Horizontal Right" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Half Rotated" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Half Elevated" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Orthogonal Top" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective Horizontal Left" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective Horizontal Right" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective Rotated" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective Elevated" , new EventHandler( ProjectionMenuItemClicked ) ) ;
			m_ProjectionMenu.MenuItems.Add( "Perspective Tilted" , new EventHandler( ProjectionMenuItemClicked ) ) ;

			// Same rule for LightScheme: nine items whose positions 0 to 8 are cast straight to
			// the enum.
			m_nLightScheme = 0 ;
			m_LightSchemeMenu.MenuItems.Add( "None" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Soft Top Left" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Soft Frontal" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Soft Top Right" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Shiny Top Left" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Shiny Frontal" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Shiny Top Right" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Metallic Lustre" , new EventHandler( LightSchemeMenuItemClicked ) ) ;
			m_LightSchemeMenu.MenuItems.Add( "Northern Lights" , new EventHandler( LightSchemeMenuItemClicked ) ) ;

			// Same rule for PredefinedBackgroundFrame: eleven items whose positions 0 to 10 are
			// cast straight to the enum.
			m_nImageBorder = 0 ;
			m_BorderMenu.MenuItems.Add( "None" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Single Fixed" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Sunken" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Raised" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Sunken-Raised" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Raised-Sunken" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Common (image)" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Embed (image)" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Emboss (image)" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "Colonial (image)" , new EventHandler( ImageBorderMenuItemClicked ) ) ;
			m_BorderMenu.MenuItems.Add( "OneBarGradient (image)" , new EventHandler( ImageBorderMenuItemClicked ) ) ;				
			
			// Each button below is added at the position equal to its ChartToolbarButtons id and
			// gets that same position as its ImageIndex; the tool tips name the command each one
			// runs.
			ToolBarButton temp ;			
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 0 ;
			temp.ToolTipText = "Load from file" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 1 ;
			temp.ToolTipText = "Save to file" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 2 ;
			temp.ToolTipText = "Show Image Export Dialog" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 3 ;
			temp.ToolTipText = "Print" ;
			m_Buttons.Add( temp ) ;

			// As a drop-down button it carries m_ChartMenu: pressing the arrow raises
			// ButtonDropDown, which rebuilds that menu, while pressing the face raises
			// ButtonClick, which steps to the next chart.
			temp = new ToolBarButton() ;
			temp.ImageIndex = 4 ;
			temp.ToolTipText = "Active Chart" ;
			temp.DropDownMenu = m_ChartMenu ;
			temp.Style = ToolBarButtonStyle.DropDownButton ;
			temp.PartialPush = false ;
			m_Buttons.Add( temp ) ;
						
			temp = new ToolBarButton() ;
			temp.ImageIndex = 5 ;
			temp.ToolTipText = "Show Chart Wizard" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 6 ;
			temp.ToolTipText = "Show Chart Editor" ;
			m_Buttons.Add( temp ) ;
						                                               
			temp = new ToolBarButton() ;
			temp.ImageIndex = 7 ;
			temp.ToolTipText = "Rotate Left" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 8 ;
			temp.ToolTipText = "Rotate Right" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 9 ;
			temp.ToolTipText = "Elevation Up" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 10 ;
			temp.ToolTipText = "Elevation Down" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 11 ;
			temp.ToolTipText = "Zoom In" ;
			m_Buttons.Add( temp ) ;
				
			temp = new ToolBarButton() ;
			temp.ImageIndex = 12 ;
			temp.ToolTipText = "Zoom Out" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 13 ;
			temp.ToolTipText = "Viewer Rotation Left" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 14 ;
			temp.ToolTipText = "Viewer Rotation Right" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 15 ;
			temp.ToolTipText = "OffsetX Left" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 16 ;
			temp.ToolTipText = "OffsetX Right" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 17 ;
			temp.ToolTipText = "OffsetY Up" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 18 ;
			temp.ToolTipText = "OffsetY Down" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 19 ;
			temp.ToolTipText = "Increase Chart Width" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 20 ;
			temp.ToolTipText = "Increase Chart Height" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 21 ;
			temp.ToolTipText = "Increase Chart Depth" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton();
			temp.ImageIndex = 22 ;
			temp.ToolTipText = "Decrease Chart Width" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 23 ;
			temp.ToolTipText = "Decrease Chart Height" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 24 ;
			temp.ToolTipText = "Decrease Chart Depth" ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 25 ;
			temp.ToolTipText = "Orthogonal" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 26 ;
			temp.ToolTipText = "Perspective" ;
			m_Buttons.Add( temp ) ;
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 27 ;
			temp.ToolTipText = "View 2D" ;
			m_Buttons.Add( temp ) ;

			// Pressing the face cycles m_nProjection, while the arrow opens m_ProjectionMenu,
			// whose handler applies the picked item directly.
			temp = new ToolBarButton() ;
			temp.ImageIndex = 28 ;
			temp.ToolTipText = "Apply Predefined Projection" ;
			temp.DropDownMenu = m_ProjectionMenu ;
			temp.Style = ToolBarButtonStyle.DropDownButton ;
			temp.PartialPush = false ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 29 ;
			temp.ToolTipText = "Mouse Disabled" ;
			m_Buttons.Add( temp ) ;	

			temp = new ToolBarButton() ;
			temp.ImageIndex = 30 ;
			temp.ToolTipText = "Mouse Trackball" ;
			m_Buttons.Add( temp ) ;	

			temp = new ToolBarButton() ;
			temp.ImageIndex = 31 ;
			temp.ToolTipText = "Mouse Zoom" ;
			m_Buttons.Add( temp ) ;	
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 32 ;
			temp.ToolTipText = "Mouse Offset" ;
			m_Buttons.Add( temp ) ;	
			
			temp = new ToolBarButton() ;
			temp.ImageIndex = 33 ;
			temp.ToolTipText = "Apply Predefined Light Scheme" ;
			temp.DropDownMenu = m_LightSchemeMenu ;
			temp.Style = ToolBarButtonStyle.DropDownButton ;
			temp.PartialPush = false ;
			m_Buttons.Add( temp ) ;
					
			temp = new ToolBarButton() ;
			temp.ImageIndex = 34 ;
			temp.ToolTipText = "Apply Predefined Image Border" ;
			temp.DropDownMenu = m_BorderMenu ;
			temp.Style = ToolBarButtonStyle.DropDownButton ;
			temp.PartialPush = false ;
			m_Buttons.Add( temp ) ;

			temp = new ToolBarButton() ;
			temp.ImageIndex = 35 ;
			temp.ToolTipText = "Background Fill Effect" ;
			m_Buttons.Add( temp ) ;
			
			// The one separator object is stored last with no image set; every Separator id in a
			// config resolves to this same object.
			temp = new ToolBarButton() ;
			temp.ToolTipText = "" ;
			temp.Style = ToolBarButtonStyle.Separator ;
			m_Buttons.Add( temp ) ;

			// Default content and order of the visible toolbar, independent of the order in
			// m_Buttons; for example the mouse buttons show as Trackball, Zoom, Offset, Disabled.
			// ImageExport is not listed, so its button exists but stays hidden unless a config
			// adds it.
			m_ButtonConfig.Add( ChartToolbarButtons.Load ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Save ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Print ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ActiveChart ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Wizard ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ChartEditor ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.RotateLeft ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.RotateRight ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ElevationUp ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ElevationDown ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ZoomIn ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ZoomOut ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ViewerRotationLeft ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ViewerRotationRight ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.OffsetXLeft ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.OffsetXRight ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.OffsetYUp ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.OffsetYDown ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.IncreaseChartWidth ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.IncreaseChartHeight ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.IncreaseChartDepth ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.DecreaseChartWidth ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.DecreaseChartHeight ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.DecreaseChartDepth ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Orthogonal ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Perspective ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.View2D ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.PredefinedProjection ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.MouseTrackball ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.MouseZoom ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.MouseOffset ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.MouseDisabled ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.PredefinedLightScheme ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.Separator ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.ImageBorder ) ;
			m_ButtonConfig.Add( ChartToolbarButtons.BackgroundFillEffect ) ;
			
			// Must run after both m_Buttons and m_ButtonConfig are filled, because it looks up
			// every config id in m_Buttons.
			UpdateButtonsFromConfig() ;
			
			// Both toolbar events go through wrapper methods that call the virtual handlers and
			// refresh the chart control only when those return true.
			ButtonClick += new ToolBarButtonClickEventHandler( ToolBar_ButtonClick ) ;
			ButtonDropDown += new ToolBarButtonClickEventHandler( ToolBar_ButtonDropDown ) ;
		}

    /// <summary>
    /// Called when [toolbar button clicked].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.ToolBarButtonClickEventArgs"/> instance containing the event data.</param>
    /// <returns></returns>
		public virtual bool OnToolbarButtonClicked( object sender, ToolBarButtonClickEventArgs e )
		{
			// True tells ToolBar_ButtonClick the click was handled; with no chart control it still
			// reports handled and the wrapper's own null check skips the refresh. False is
			// returned only when no branch matches, such as for a separator.
			if ( m_ChartControl == null )
				return true ;

			// Buttons are matched by reference against m_Buttons, so every branch works wherever
			// the config places the button.
			if ( e.Button == GetButtonFromId( ChartToolbarButtons.Load ) )
			{
				OpenFileDialog openFileDialog = new OpenFileDialog() ;
				// Cancel returns before anything is loaded; otherwise the chosen name goes to
				// State.LoadFromFile and the wrapper repaints afterwards.
				openFileDialog.Filter = "Xceed Chart Files (*.xcf)|*.xcf|Nevron Chart Files (*.ncf)|*.ncf|All Files (*.*)|*.*" ;
				openFileDialog.DefaultExt = "xcf" ;
				if ( openFileDialog.ShowDialog() == DialogResult.Cancel )
					return true ;

				m_ChartControl.State.LoadFromFile( openFileDialog.FileName ) ;
				return true ;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.Save ) )
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog() ;
				saveFileDialog.Filter = "Xceed Chart Files (*.xcf)|*.xcf|Nevron Chart Files (*.ncf)|*.ncf|All Files (*.*)|*.*" ;
				saveFileDialog.DefaultExt = "xcf" ;

				if( saveFileDialog.ShowDialog() == DialogResult.Cancel )
					return true;

				m_ChartControl.State.SaveToFile( saveFileDialog.FileName ) ;
				return true;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ImageExport ) )
			{
				m_ChartControl.ImageExport.ShowDialog() ;

				return true ;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.Print ) )
			{
				m_ChartControl.PrintManager.ShowDialog() ;

				return true ;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ActiveChart ) )
			{
				// Steps to the next chart by position, wrapping to 0; with three menu items the
				// counter goes 0, 1, 2, 0. The count is that of m_ChartMenu as last built by
				// UpdateChartMenu, not Charts.Count read now, and an empty menu leaves everything
				// unchanged.
				if ( m_ChartMenu.MenuItems.Count > 0 )
				{
					m_nActiveChart++ ;
					if ( m_nActiveChart >= m_ChartMenu.MenuItems.Count )
						m_nActiveChart = 0 ;
					m_ChartControl.Charts.ActiveChart = m_nActiveChart ;
				}

				return true ;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.Wizard ) )
			{
				m_ChartControl.Wizard.ShowDialog() ;

				return true ;
			}
			else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ChartEditor ) )
			{
				m_ChartControl.ShowEditor() ;

				return true ;
			}
			else
			{
				// Each view command below gets the active chart and returns true without change
				// when there is none; GetActiveChart also covers an ActiveChart index that is out
				// of range.
				Xceed.Chart.Core.Chart activeChart ;

				if ( e.Button == GetButtonFromId( ChartToolbarButtons.RotateLeft ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Rotation -= m_fRotationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.RotateRight ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Rotation += m_fRotationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ElevationUp ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					// ElevationUp subtracts the step and ElevationDown adds it; with step 10,
					// ElevationUp on 20 gives 10.
					activeChart.Chart3DView.Elevation -= m_fElevationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ElevationDown ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Elevation += m_fElevationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ZoomIn ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Zoom += m_fZoomStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ZoomOut ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Zoom -= m_fZoomStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ViewerRotationLeft ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.ViewerRotation -= m_fRotationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ViewerRotationRight ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.ViewerRotation += m_fRotationStep ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.OffsetXLeft ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					// Margins is a RectangleF struct, so changing the copy the getter returns
					// would not reach the chart; a new rectangle with only X or Y shifted is built
					// and assigned back. With step 5, OffsetXLeft turns X 10 into 5.
					RectangleF margins = activeChart.Margins ;
					activeChart.Margins = new RectangleF( margins.X - m_fOffsetStep, margins.Y, margins.Width, margins.Height ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.OffsetXRight ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					RectangleF margins = activeChart.Margins ;
					activeChart.Margins = new RectangleF( margins.X + m_fOffsetStep, margins.Y, margins.Width, margins.Height ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.OffsetYUp ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					RectangleF margins = activeChart.Margins ;
					activeChart.Margins = new RectangleF( margins.X, margins.Y - m_fOffsetStep, margins.Width, margins.Height ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.OffsetYDown ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					RectangleF margins = activeChart.Margins ;
					activeChart.Margins = new RectangleF( margins.X, margins.Y + m_fOffsetStep, margins.Width, margins.Height ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.Orthogonal ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					// Orthogonal also sets both depths to 0.25, while View2D below sets them to 0
					// and clears elevation and rotation; Perspective changes only the projection
					// type.
					activeChart.Chart3DView.Projection = ProjectionType.Orthogonal ;
					activeChart.Chart3DView.XDepth = 0.25f ;
					activeChart.Chart3DView.YDepth = 0.25f ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.Perspective ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Chart3DView.Projection = ProjectionType.Perspective ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.View2D ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					// Zoom and ViewerRotation are left as they are.
					activeChart.Chart3DView.Projection = ProjectionType.Orthogonal ;
					activeChart.Chart3DView.XDepth = 0.0f ;
					activeChart.Chart3DView.YDepth = 0.0f ;
					activeChart.Chart3DView.Elevation = 0.0f ;
					activeChart.Chart3DView.Rotation = 0.0f ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.PredefinedProjection ) )
				{
					// The counter advances before use, so the first click applies item 1,
					// Orthogonal Elevated, and the sixteenth wraps back to item 0; it advances
					// even when there is no active chart, and the click is still reported as
					// handled.
					m_nProjection++ ;
					if ( m_nProjection >= m_ProjectionMenu.MenuItems.Count )
						m_nProjection = 0 ;

					activeChart = GetActiveChart() ;
					if ( activeChart != null )
					{
						activeChart.Chart3DView.SetPredefinedProjection( ( PredefinedProjection )m_nProjection ) ;
					}
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.IncreaseChartDepth ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					// Depth, Height and Width move by ChartSizeStep with no bound checked here;
					// with step 5, DecreaseChartWidth on 50 gives 45.
					activeChart.Depth += m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.IncreaseChartHeight ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Height += m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.IncreaseChartWidth ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Width += m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.DecreaseChartDepth ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Depth -= m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.DecreaseChartHeight ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Height -= m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.DecreaseChartWidth ) )
				{
					activeChart = GetActiveChart() ;
					if ( activeChart == null )
						return true ;

					activeChart.Width -= m_fChartSizeStep;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.MouseDisabled ) )
				{
					// The four mouse buttons act as one radio group: the clicked one is pushed and
					// the other three released. InteractivityOperations is cleared each time, so
					// at most one drag operation is set, and Disabled leaves the list empty.
					GetButtonFromId( ChartToolbarButtons.MouseDisabled ).Pushed = true ;
					GetButtonFromId( ChartToolbarButtons.MouseTrackball ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseOffset ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseZoom ).Pushed = false ;
					m_ChartControl.InteractivityOperations.Clear() ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.MouseTrackball ) )
				{
					GetButtonFromId( ChartToolbarButtons.MouseDisabled ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseTrackball ).Pushed = true ;
					GetButtonFromId( ChartToolbarButtons.MouseOffset ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseZoom ).Pushed = false ;
					m_ChartControl.InteractivityOperations.Clear() ;
					m_ChartControl.InteractivityOperations.Add( new GLTrackballDragOperation() ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.MouseZoom ) )
				{
					GetButtonFromId( ChartToolbarButtons.MouseDisabled ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseTrackball ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseOffset ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseZoom ).Pushed = true ;
					m_ChartControl.InteractivityOperations.Clear() ;
					m_ChartControl.InteractivityOperations.Add( new GLZoomDragOperation() ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.MouseOffset ) )
				{
					GetButtonFromId( ChartToolbarButtons.MouseDisabled ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseTrackball ).Pushed = false ;
					GetButtonFromId( ChartToolbarButtons.MouseOffset ).Pushed = true ;
					GetButtonFromId( ChartToolbarButtons.MouseZoom ).Pushed = false ;
					m_ChartControl.InteractivityOperations.Clear() ;
					m_ChartControl.InteractivityOperations.Add( new GLOffsetDragOperation() ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.PredefinedLightScheme ) )
				{
					// Cycles through the nine schemes like the projection counter, applying item 1
					// on the first click and advancing even with no active chart.
					m_nLightScheme++ ;
					if ( m_nLightScheme >= m_LightSchemeMenu.MenuItems.Count )
						m_nLightScheme = 0 ;

					activeChart = GetActiveChart() ;
					if ( activeChart != null )
					{
						activeChart.LightModel.SetPredefinedScheme( ( LightScheme )m_nLightScheme ) ;
					}
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.ImageBorder ) )
				{
					// Changes the control's background frame rather than a chart, so no active
					// chart is needed; White is passed as the second argument for every frame.
					m_nImageBorder++ ;
					if ( m_nImageBorder >= m_BorderMenu.MenuItems.Count )
						m_nImageBorder = 0 ;

					m_ChartControl.Background.Frame.SetPredefinedBackgroundFrame(
						( PredefinedBackgroundFrame )m_nImageBorder,
						Color.White ) ;
				}
				else if ( e.Button == GetButtonFromId( ChartToolbarButtons.BackgroundFillEffect ) )
				{
					( ( FillEffect )m_ChartControl.Background.FillEffect ).ShowEditor() ;
				}
				else
					return false ;
			}
			// Every matched branch in the else block ends here, which lets the wrapper repaint the
			// control.
			return true ;
		}
		
    /// <summary>
    /// Called when [toolbar button drop down].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.ToolBarButtonClickEventArgs"/> instance containing the event data.</param>
    /// <returns></returns>
		public virtual bool OnToolbarButtonDropDown( object sender, ToolBarButtonClickEventArgs e )
		{
			// Only the ActiveChart arrow is handled, by rebuilding the chart list so names and the
			// check mark match the control's current charts; other drop-down buttons return false
			// and no refresh follows.
			if ( m_ChartControl == null )
				return true ;

			if ( e.Button == GetButtonFromId( ChartToolbarButtons.ActiveChart ) )
			{
				UpdateChartMenu() ;
				return true ;
			}
			else
				return false;
		}

    /// <summary>
    /// Gets or sets the chart control.
    /// </summary>
    /// <value>The chart control.</value>
		[
			Description("The chart control associated with the toolbar."),
			Category("Xceed Chart Toolbar"),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public ChartControl ChartControl
		{
			get
			{
				return m_ChartControl;
			}
			set
			{
				// A new control rebuilds the chart menu at once; with null the menu keeps its old
				// items, since UpdateChartMenu returns on null.
				m_ChartControl = value;
				UpdateChartMenu();
			}
		}

    /// <summary>
    /// Gets or sets the buttons config.
    /// </summary>
    /// <value>The buttons config.</value>
		[ 
			Category("Xceed Chart Toolbar"),
			Description("The button configuration of the toolbar."),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public ChartToolbarButtonsArray ButtonsConfig
		{
			set
			{
				// Assigning a list rebuilds the visible buttons and repaints; null leaves the
				// toolbar empty.
				m_ButtonConfig = value ;
				UpdateButtonsFromConfig() ;
				this.Refresh();
			}
			get
			{
				return m_ButtonConfig ;
			}
			
		}

    /// <summary>
    /// Gets or sets the rotation step.
    /// </summary>
    /// <value>The rotation step.</value>
		[
			Category("Xceed Chart Toolbar"),
			Description("The step for the RotateLeft and RotateRight commands."),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public float RotationStep
		{
			get
			{
				return m_fRotationStep;
			
			}
			set
			{
				// Also used by ViewerRotationLeft and ViewerRotationRight, not only by RotateLeft
				// and RotateRight.
				m_fRotationStep = value;
			}
		}

    /// <summary>
    /// Gets or sets the elevation step.
    /// </summary>
    /// <value>The elevation step.</value>
		[
			Category("Xceed Chart Toolbar"),
			Description("The step for the ElevationUp and ElevationDown commands."),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public float ElevationStep
		{
			get
			{
				return m_fElevationStep;
			}
			set
			{
				m_fElevationStep = value;
			}
		}
		
    /// <summary>
    /// Gets or sets the offset step.
    /// </summary>
    /// <value>The offset step.</value>
		[
			Category("Xceed Chart Toolbar"),
			Description("The step for the Offset commands."),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public float OffsetStep
		{
			get
			{
				return m_fOffsetStep;
			}
			set
			{
				// Subtracted from or added to the X or Y of the active chart's Margins.
				m_fOffsetStep = value;
			}
		}

    /// <summary>
    /// Gets or sets the zoom step.
    /// </summary>
    /// <value>The zoom step.</value>
		[
			Category("Xceed Chart Toolbar"),
			Description("The step for the Zoom commands."),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public float ZoomStep
		{
			get
			{
				return m_fZoomStep;
			}
			set
			{
				// Added to Chart3DView.Zoom by ZoomIn and subtracted by ZoomOut.
				m_fZoomStep = value;
			}
		}

    /// <summary>
    /// Gets or sets the size of the chart step.
    /// </summary>
    /// <value>The size of the chart step.</value>
		[
			Category("Xceed Chart Toolbar"),
			Description("The step for the Chart size commands (Increase and Decrease)"),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public float ChartSizeStep
		{
			get
			{
				return m_fChartSizeStep;
			}
			set
			{
				// Applied to Width, Height and Depth alike.
				m_fChartSizeStep = value;
			}
		}
						
    /// <summary>
    /// Updates the chart menu.
    /// </summary>
		public void UpdateChartMenu()
		{
			// Without a control the old items stay. Items are recreated on each call, so position
			// i always matches chart index i, which ActiveChartMenuItemClicked relies on; only the
			// item at Charts.ActiveChart is checked, and none when that index is out of range.
			if ( m_ChartControl == null )
				return ;
			
			m_ChartMenu.MenuItems.Clear() ;
			for ( int i = 0 ; i < m_ChartControl.Charts.Count ; i++ )
			{
				Xceed.Chart.Core.Chart chart = m_ChartControl.Charts[ i ] ;
				MenuItem item = m_ChartMenu.MenuItems.Add( chart.Name, 
					new EventHandler( ActiveChartMenuItemClicked ) ) ;
				if ( i == m_ChartControl.Charts.ActiveChart )
				{
					item.Checked = true ;
				}
			}
		}
		
		
    /// <summary>
    /// Updates the buttons from config.
    /// </summary>
		protected void UpdateButtonsFromConfig()
		{
			// Clears first so each call starts from an empty toolbar; a null config therefore
			// leaves no buttons.
			Buttons.Clear() ;
			
			if ( m_ButtonConfig == null )
				return ;

			foreach( ChartToolbarButtons item in m_ButtonConfig )
			{
				// Each id is cast to an index into m_Buttons, so an id outside that range throws
				// here.
				Buttons.Add( GetButtonFromId( item ) ) ;
			}
		}

    /// <summary>
    /// Handles the ButtonClick event of the ToolBar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.ToolBarButtonClickEventArgs"/> instance containing the event data.</param>
		protected void ToolBar_ButtonClick( object sender, ToolBarButtonClickEventArgs e )
		{
			// Repaints only when the virtual handler reports the click handled, so a derived class
			// can return false to skip the refresh.
			if ( !OnToolbarButtonClicked( sender, e ) )
				return ;

			if ( m_ChartControl != null )
			{
				m_ChartControl.Refresh() ;
			}
		}

    /// <summary>
    /// Handles the ButtonDropDown event of the ToolBar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.ToolBarButtonClickEventArgs"/> instance containing the event data.</param>
		protected void ToolBar_ButtonDropDown( object sender, ToolBarButtonClickEventArgs e )
		{
			// Same pattern as the click wrapper, driven by OnToolbarButtonDropDown.
			if ( !OnToolbarButtonDropDown( sender, e ) )
				return ;

			if ( m_ChartControl != null )
			{
				m_ChartControl.Refresh() ;
			}
		}


    /// <summary>
    /// Gets the button from id.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns></returns>
		protected ToolBarButton GetButtonFromId( ChartToolbarButtons id )
		{
			// Casts the id to its integer value and indexes m_Buttons; the entry is the object
			// stored in the constructor, so callers compare it by reference and set Pushed on it.
			return (ToolBarButton)m_Buttons[ ( int )id ] ;
		}

    /// <summary>
    /// Creates the image list.
    /// </summary>
    /// <param name="list">The list.</param>
    /// <param name="resource">The resource.</param>
    /// <param name="bLarge">If set to <c>true</c> [b large].</param>
		protected void CreateImageList( ImageList list, string resource, bool bLarge )
		{
			// create arrays of images
			System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager( resource , typeof( ChartToolbarControl ).Assembly );

			// the object names depend on their prefixed sizes
			string prefix = bLarge ? "L" : "S";

			// get button ids
			System.Reflection.FieldInfo[] fields = typeof( ChartToolbarButtons ).GetFields( ( System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public ) );
			// Enum members are public static fields, so this walks the ChartToolbarButtons members
			// and adds one icon per member except Separator; an icon's position in the list is
			// what a button's ImageIndex refers to.
			foreach( System.Reflection.FieldInfo fi in fields )
			{
				// skip separator
				if ( fi.Name == "Separator" )
				continue;

				// The resource name is the prefix plus the member name, so Load becomes SLoad in
				// the small list. A resource that is missing, is not an Icon or cannot be added is
				// reported in a message box and skipped; nothing is added in its place, so every
				// later icon moves down one position.
				try
				{
					// get the resource
					object resObj = resMgr.GetObject( prefix + fi.Name );
				
					// only Icon images are supported
					System.Drawing.Icon img = ( System.Drawing.Icon )resObj;
					list.Images.Add( img );
				}
				catch ( System.Exception )
				{
					System.Windows.Forms.MessageBox.Show( "Error loading toolbar image: " + prefix + fi.Name );
				}
			}
		}

    /// <summary>
    /// Gets the active chart.
    /// </summary>
    /// <returns></returns>
		protected Xceed.Chart.Core.Chart GetActiveChart()
		{
			// Returns null when there is no control or when ActiveChart is outside 0 to Count - 1;
			// with no charts Count is 0, so every index fails the check.
			if ( m_ChartControl == null )
				return null ;
			if ( m_ChartControl.Charts.ActiveChart < 0 ||
				m_ChartControl.Charts.ActiveChart >= m_ChartControl.Charts.Count )
				return null ;

			return m_ChartControl.Charts[ m_ChartControl.Charts.ActiveChart ] ;
		}

    /// <summary>
    /// Handles a click on an image border menu item.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void ImageBorderMenuItemClicked( object sender, EventArgs e )
		{
			// Finds the clicked item's position by reference; a sender that is not in this menu
			// leaves bFound false and nothing happens.
			int i=0 ;
			bool bFound= false ;
			foreach ( MenuItem item in m_BorderMenu.MenuItems )
			{
				if ( item == sender )
				{
					bFound = true ;
					break ;
				}
				i++ ;
			}

			if ( !bFound )
				return ;

			if ( m_ChartControl == null )
				return ;

			m_ChartControl.Background.Frame.SetPredefinedBackgroundFrame(
				( PredefinedBackgroundFrame )i,
				Color.White ) ;
			// Menu handlers repaint the control themselves, since menu clicks do not pass through
			// ToolBar_ButtonClick.
			m_ChartControl.Refresh() ;
		}

    /// <summary>
    /// Handles a click on a projection menu item.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void ProjectionMenuItemClicked( object sender, EventArgs e )
		{
			int i=0 ;
			bool bFound= false ;
			foreach ( MenuItem item in m_ProjectionMenu.MenuItems )
			{
				if ( item == sender )
				{
					bFound = true ;
					break ;
				}
				i++ ;
			}

			if ( !bFound )
				return ;

			if ( m_ChartControl == null )
				return ;

			// Unlike the border handler this needs an active chart, because the projection belongs
			// to a chart's 3D view.
			Xceed.Chart.Core.Chart chart = GetActiveChart() ;
			if ( chart == null )
				return ;

			chart.Chart3DView.SetPredefinedProjection( ( PredefinedProjection )i ) ;
			m_ChartControl.Refresh() ;
		}

    /// <summary>
    /// Handles a click on a light scheme menu item.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void LightSchemeMenuItemClicked( object sender, EventArgs e )
		{
			int i=0 ;
			bool bFound= false ;
			foreach ( MenuItem item in m_LightSchemeMenu.MenuItems )
			{
				if ( item == sender )
				{
					bFound = true ;
					break ;
				}
				i++ ;
			}

			if ( !bFound )
				return ;

			if ( m_ChartControl == null )
				return ;

			Xceed.Chart.Core.Chart chart = GetActiveChart() ;
			if ( chart == null )
				return ;

			// Position i is cast to LightScheme, so item 0, None, maps to the enum value 0.
			chart.LightModel.SetPredefinedScheme( ( LightScheme )i ) ;
			m_ChartControl.Refresh() ;
		}

    /// <summary>
    /// Handles a click on an active chart menu item.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void ActiveChartMenuItemClicked( object sender, EventArgs e )
		{
			int i=0 ;
			bool bFound= false ;
			foreach ( MenuItem item in m_ChartMenu.MenuItems )
			{
				if ( item == sender )
				{
					bFound = true ;
					break ;
				}
				i++ ;
			}

			if ( !bFound )
				return ;

			if ( m_ChartControl == null )
				return ;

			// Sets the active chart by menu position, which matches the chart index because
			// UpdateChartMenu adds one item per chart in order. No refresh is done here, and the
			// check mark moves only when the menu is next rebuilt.
			m_ChartControl.Charts.ActiveChart = i ;
		}

	}
}
