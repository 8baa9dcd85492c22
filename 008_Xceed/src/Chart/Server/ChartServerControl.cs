/*
 * Hosts a chart in an ASP.NET page as an Image control. It wraps a ChartControlBase that holds the
 * background, charts, legends, labels and watermarks, and renders it through a Response that the
 * ServerConfiguration picks for the requesting browser. Chart state moves between requests in two
 * ways: as a temporary file whose name travels in view state, or as StringHolder tags parsed from
 * the page markup. Both ways pass through ChartServerControlState, whose setter rebinds m_Chart
 * and ImageExport. A postback carries XML whose root element names an event, and reflection routes
 * it to the matching OnInvoke method. After rendering, expired or excess temp files are deleted.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Configuration;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Server
{
[ToolboxData( "<{0}:ChartServerControl runat=server></{0}:ChartServerControl>" )]
[Designer( "Xceed.Chart.Server.ChartServerDesigner, Xceed.Chart.Server" )]
[ToolboxBitmap(typeof( Xceed.Chart.Server.ChartServerControl) )]
[ControlBuilderAttribute(typeof( Xceed.Chart.Server.ChartServerControlBuilder) )]
[PersistChildren(false)]
[ParseChildren(false, "StringHolderCollection")]
public class ChartServerControl : System.Web.UI.WebControls.Image, IPostBackEventHandler, IDisposable
{
	#region EventHandlers
	/// <summary>
	/// Backing delegates for the public events. IsEventSubscribed finds them by reflection under
	/// the name "m_" + event name + "EventHandler", so an event and its field must be renamed
	/// together.
	/// </summary>
	EventHandler
		m_LegendDataItemEventHandler,
		m_LegendEventHandler,
		m_LabelEventHandler,
		m_AxisStripeEventHandler,
		m_AxisEventHandler,
		m_WallEventHandler,
		m_ChartBackgroundEventHandler,
		m_DataItemEventHandler;
	#endregion

	#region EventNames
	public event EventHandler LegendDataItem
	{
		// Synchronized locks on the control instance, so concurrent add and remove calls can't
		// lose an update to the combined delegate.
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_LegendDataItemEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_LegendDataItemEventHandler -= value; }
	}

	public event EventHandler Legend
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_LegendEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_LegendEventHandler -= value; }
	}

	public event EventHandler Label
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_LabelEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_LabelEventHandler -= value; }
	}

	public event EventHandler AxisStripe
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_AxisStripeEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_AxisStripeEventHandler -= value; }
	}

	public event EventHandler Axis
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_AxisEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_AxisEventHandler -= value; }
	}

	public event EventHandler Wall
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_WallEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_WallEventHandler -= value; }
	}

	public event EventHandler ChartBackground
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_ChartBackgroundEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_ChartBackgroundEventHandler -= value; }
	}

	public event EventHandler DataItem
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add { m_DataItemEventHandler += value; }
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove { m_DataItemEventHandler -= value; }
	}
	#endregion

	#region EventHandling
	/// <summary>
	/// Invoked by name from RaisePostBackEvent as "OnInvoke" + root element name. The postback's
	/// string values reach the int parameter through InvokeMember with ChartEventBinder.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]

	public void OnInvokeLabel( int index )
	{
		// With no subscriber, no argument object is built and nothing is raised.
		if( null == m_LabelEventHandler )
			return;

		ParamMapEventArgs args = new ParamMapEventArgs();
		// Handlers read the value by this key; a click on label 2 gives Params["labelIndex"]
		// holding 2.
		args.Params.Add( "labelIndex", index );
		m_LabelEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeLegend( int index )
	{
		if( null == m_LegendEventHandler )
			return;

		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "legendIndex", index );
		m_LegendEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeLegendDataItem( int legendIndex, int index )
	{
		if( null == m_LegendDataItemEventHandler )
			return;

		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "legendIndex", legendIndex );
		// Two keys locate the item: the legend, then the item inside it, e.g. legendIndex 0 with
		// legendItemIndex 3.
		args.Params.Add( "legendItemIndex", index );
		m_LegendDataItemEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeAxisStripe ( int chartIndex, int axisIndex, int index )
	{
		if( null == m_AxisStripeEventHandler )
			return;

		// Three nested indexes: chart, then axis within that chart, then stripe within that axis.
		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "chartIndex", chartIndex );
		args.Params.Add( "axisIndex", axisIndex );
		args.Params.Add( "stripeIndex", index );
		m_AxisStripeEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeAxis( int chartIndex, int index )
	{
		if( null == m_AxisEventHandler )
			return;

		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "chartIndex", chartIndex );
		args.Params.Add( "axisIndex", index );
		m_AxisEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeWall( int chartIndex, int index )
	{
		if( null == m_WallEventHandler )
			return;

		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "chartIndex", chartIndex );
		args.Params.Add( "wallIndex", index );
		m_WallEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeDataItem( int chartIndex, int serieIndex, int dataItemIndex )
	{
		if( null == m_DataItemEventHandler )
			return;

		// The order of the parameters and of the postback values is chart, series, data item.
		ParamMapEventArgs args = new ParamMapEventArgs();
		args.Params.Add( "chartIndex", chartIndex );
		args.Params.Add( "serieIndex", serieIndex );
		args.Params.Add( "dataItemIndex", dataItemIndex );
		m_DataItemEventHandler( this, args );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void OnInvokeChartBackground()
	{
		if( null == m_ChartBackgroundEventHandler )
			return;

		// No parameters are added, so handlers get an empty map.
		ParamMapEventArgs args = new ParamMapEventArgs();
		m_ChartBackgroundEventHandler( this, args );
	}
	#endregion

	#region Properties

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description( "The Background object applied on the chart's background." )]
	[BinarySerializationProperty]
	public Background Background
	{
		// Forwards to m_Chart, so after State is replaced these properties reach the newly loaded
		// chart.
		get { return this.m_Chart.Background; }
		set { m_Chart.Background = value; }
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("The chart settings related to rendering.")]
	[BinarySerializationProperty]
	public Xceed.Chart.Core.Settings Settings
	{
		get { return m_Chart.Settings; }
		set { m_Chart.Settings = value; }
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("The current server configuration of the control.")]
	[Browsable(false)]
	public ServerConfiguration ServerConfiguration
	{
		get { return m_ServerConfiguration; }
		set {
			// A null assignment is ignored and the current configuration stays.
			if ( null == value )
				return;
			m_ServerConfiguration = value;

			// Outside a request there is no HttpContext, so server-dependent properties are left
			// as they are.
			if ( null != HttpContext.Current )
			{
				m_ServerConfiguration.ConfigureServerDependendProperties( HttpContext.Current.Server );
			}
		}
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Charts collection - contains the charts displayed in the control canvas.")]
	[BinarySerializationProperty]
	public ChartCollection Charts
	{
		get { return m_Chart.Charts; }
		set { m_Chart.Charts = value;}
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Legends collection - contains the legends displayed in the control canvas.")]
	[BinarySerializationProperty]
	public LegendCollection Legends
	{
		get { return m_Chart.Legends; }
		set { m_Chart.Legends = value; }
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Labels collection - contains the labels displayed in the control canvas.")]
	[BinarySerializationProperty]
	public ChartLabelCollection Labels
	{
		get { return m_Chart.Labels; }
		set { m_Chart.Labels = value; }
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Watermarks collection - contains the watermarks displayed in the control canvas")]
	[BinarySerializationProperty]
	public WatermarkCollection Watermarks
	{
		get { return m_Chart.Watermarks; }
		set { m_Chart.Watermarks = value; }
	}

	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Indicates if the control should save its state on the server across roundtrips.")]
	public bool SaveChartState
	{
		get { return m_bSaveChartState; }
		set { m_bSaveChartState = value; }
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	[Browsable( false )]
	[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
	public StringHolderCollection StringHolderCollection
	{
		get 
		{
			// Runs the current state through a memory stream into a new StringHolderCollection;
			// this is how the chart is written out as inner tags of the control's markup.
			StringHolderCollection holder = new StringHolderCollection();

			MemoryStream memStream = new MemoryStream();
        
			State.SaveToStream(memStream); 
			memStream.Seek(0, System.IO.SeekOrigin.Begin);

			holder.LoadFromStream(memStream);

			memStream.Close();

			return holder;
		}

		// Reverse direction: State.LoadFromStream ends in
		// ChartServerControlState.OnLoadFromStream, which assigns a new State and so replaces
		// m_Chart. Any exception during loading is swallowed.
		set
		{
			if ( null == value )
				return;

			try
			{
				MemoryStream memStream = new MemoryStream();
        
				value.SaveToStream(memStream); 
				memStream.Seek(0, System.IO.SeekOrigin.Begin);

				State.LoadFromStream(memStream);

				memStream.Close();
			}
			catch{}
		}
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Browsable( false )]
	public ChartServerControlState State 
	{
		get { return m_ControlState; }
		// Replacing the state replaces the chart, so the order matters. The old scene is captured
		// before m_Chart changes and handed to the new chart. Non-serialized objects are then
		// recreated and backpointers rebuilt. Only after that is a new ImageExport bound; without
		// it, exports would keep drawing the previous chart.
		set
		{
			if ( null == value )
				return;

			ChartControlScene oldChartControlScene = m_Chart.ChartControlScene;
            
			m_ControlState = value;
			// The back-reference lets this state's OnLoadFromStream later assign a new state
			// through the control.
			m_ControlState.m_Control = this;
			m_Chart = (ChartControlBase)m_ControlState.m_BaseControl;

			// The scene does not come from the serialized state, so the existing one is carried
			// over.
			m_Chart.m_ChartControlScene = oldChartControlScene;
			m_Chart.CreateNonSerializedObjects();
			m_Chart.UpdateBackpointers( null );
			m_ImageExport = new ImageExport( m_Chart );
		}
	}

	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Category( "Xceed Chart for ASP.NET" )]
	[Description("Image export object - allows you to export chart images in various image formats.")]
	public ImageExport ImageExport { get { return m_ImageExport; } }
	#endregion

	#region own implementation

	[EditorBrowsable( EditorBrowsableState.Never )]
	internal Xceed.Chart.Core.ChartControlScene ChartControlScene { get { return m_Chart.ChartControlScene; } }

	public void Clear()
	{
		m_Chart.Clear();
	}

	/// <summary>
	/// Reuses the name already stored under _VIEWSTATE_KEY, so repeated calls in one request
	/// overwrite a single file. Only the first call makes a prefix + GUID + ".nsv" name.
	/// </summary>
	public void SaveChartStateToTempFile ()
	{
		// Enabled so that the file name written into ViewState below is persisted with the page.
		this.EnableViewState = true;

		string control_state_file_name = (string)ViewState[ _VIEWSTATE_KEY ];
		if ( null == control_state_file_name )
		{
			control_state_file_name = m_ServerConfiguration.GeneralSettings.FileNamePrefix
									+ Guid.NewGuid().ToString() + ".nsv";

			ViewState[ _VIEWSTATE_KEY ] = control_state_file_name;
		}

		// save the state
		State.SaveToFile( Path.Combine( GetPhysicalTempDirectory(), control_state_file_name ) );
	}

	/// <summary>
	/// Reads the "ServerConfiguration" section of the application configuration, and creates a
	/// default ServerConfiguration if there is none. When a section exists and
	/// modifyXMLConfiguration is false, a clone is kept, so later changes through this control
	/// don't alter the object GetConfig returns to other callers.
	/// </summary>
	public void LoadXMLConfiguration( bool modifyXMLConfiguration )
	{
		m_ServerConfiguration = null;
		m_ServerConfiguration = ( ServerConfiguration )System.Configuration.ConfigurationSettings.GetConfig( "ServerConfiguration" );

		if ( null == m_ServerConfiguration )
		{
			m_ServerConfiguration = new ServerConfiguration();

			if ( null != HttpContext.Current )
			{
				m_ServerConfiguration.ConfigureServerDependendProperties( HttpContext.Current.Server );
			}
		}
		else
		{
			if (!modifyXMLConfiguration)
				m_ServerConfiguration = (ServerConfiguration)m_ServerConfiguration.Clone();

			m_ServerConfiguration.ConfigureServerDependendProperties( HttpContext.Current.Server );
		}
	}

	/// <summary>
	/// The configuration chooses a Response from the browser's capabilities. A response that needs
	/// a saved file gets a fresh name and writes both the file and the HTML; any other only
	/// generates output. The return value tells Render whether a temp file was written, and Render
	/// uses it to decide whether to run cleanup.
	/// </summary>
	public bool EmbedInHtml (Size dimensions, HtmlTextWriter output)
	{
		// get browser sensitive response
		Response response =
			m_ServerConfiguration.GetBrowserSensitiveResponse( HttpContext.Current.Request.Browser );

		if ( response.RequiresSavedFile() )
		{
			string fileName = GetTemporaryFileName ();
			response.GenerateFileAndHtml( this, fileName, dimensions, output );
		}
		else
		{
			response.GenerateFile( this, dimensions );
		}

		// free OpenGL resources -> the rendering has just happened
		m_Chart.ChartControlScene.ClearGLResources();

		return response.RequiresSavedFile();
	}

	/// <summary>
	/// Writes out the html code around the image generated.
	/// </summary>
	protected override void Render( HtmlTextWriter output )
	{
		// Cleanup runs only when this render produced a temporary file.
		if ( EmbedInHtml (this.GetControlDimensionsFromStyle(), output ) )
			CleanUpTempFiles();
    }



	#region ViewState
	/// <summary>
	/// Expects the two-slot array from SaveViewState: slot 0 is the Image's own view state, and
	/// slot 1 is the state file name or null. A file that can't be read is only logged as a
	/// warning, so the page still loads.
	/// </summary>
	protected override void LoadViewState ( object savedState )
	{
		if ( null == savedState )
			return;

		object[] input = (object[])savedState;

		// viewstate of base control
		if ( null != input[ 0 ] )
			base.LoadViewState( input[ 0 ] );

		if ( null != input[ 1 ] )
		{
			string tmpFile = (string)input[ 1 ];

			try
			{
				State.LoadFromFile( Path.Combine( GetPhysicalTempDirectory(), tmpFile ) );
			}
			catch( Exception ex )
			{
				SaveLogWarningMessage( ex.Message );
			}
		}
	}

	/// <summary>
	/// Each save with chart-state saving enabled writes a new GUID-named file. Nothing here removes
	/// old files; CleanUpTempFiles deletes them when auto delete is enabled and they are expired or
	/// over the limits.
	/// </summary>
	protected override object SaveViewState ()
	{
		object[] retVal = new object[ 2 ];

		// viewstate of base control
		object baseState = base.SaveViewState();
		retVal[ 0 ] = baseState;

		// viewstate of chart control
		if ( EnableViewState && m_bSaveChartState )
		{
			string control_state_file_name =
				m_ServerConfiguration.GeneralSettings.FileNamePrefix
				+ System.Guid.NewGuid().ToString() + ".nsv";

			// save the state
			State.SaveToFile( Path.Combine( GetPhysicalTempDirectory(), control_state_file_name ) );

			retVal[ 1 ] = control_state_file_name;
		}
		else
		{
			// Null tells LoadViewState to skip loading a state file.
			retVal[ 1 ] = null;
		}

		return retVal;
	}
	#endregion

	#region Additional methods
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal Size GetControlDimensions()
	{
		// Only the numeric part of each Unit is used, truncated to an int; the unit type is not
		// consulted.
		return new Size( (int)(Width.Value), (int)( Height.Value ) );
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	internal Size GetControlDimensionsFromStyle()
	{
		return GetControlDimensions();
	}

	internal bool ShowEditor()
	{
        return m_Chart.ShowEditor();
	}
	#endregion




	#endregion

	#region PerformanceTweaks
	/// <summary>
	/// Licensing is checked before any chart object exists. At design time with no key set, the
	/// sample key is tried, and its failure becomes a LicenseException with guidance. At any time,
	/// an invalid license throws. The constructor then sets a white background with an internal
	/// frame, initialises the scene at 1×1 and sets a default size of 300×200 pixels.
	/// </summary>
	public ChartServerControl()
	{
		// check licensing
		if( ( LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime ) && ( Licenser.LicenseKey == string.Empty ) )
		{
			try
			{
				Licenser.LicenseKey = Xceed.Utils.Licensing.XceedLicense.SampleApplicationKey;
			}
			catch( LicenseException ex )
			{
				throw new LicenseException( this.GetType(), this, "This control is not licensed for design-time use. Please make sure that you provide a registered or non-expired trial license key via the Xceed Component Licenser application available in the Xceed Components program group in the Start menu.", ex );
			}
			catch( ApplicationException ex )
			{
				throw new LicenseException( this.GetType(), this, "The license found for design-time use of this control is invalid. Please make sure that you provide a valid registered or non-expired trial license key via the Xceed Component Licenser application available in the Xceed Components program group in the Start menu.", ex );
			}
		}

		if( !Licenser.IsLicenseValid() )
		{
			throw new LicenseException( typeof( Xceed.Chart.Server.ChartServerControl ), this, "To avoid this runtime licensing exception, set the LicenseKey property of the Xceed.Chart.Server.Licenser class with your Trial or Registered license key as described in the documentation's 'Licensing' topic." );
		}

        m_bSaveChartState = false;
        
        // for serializing the setup
		m_Chart = new ChartControlBase();

		// default white background, internal background surface
		m_Chart.Background.Frame.FrameType = BackgroundFrameType.Internal;
		m_Chart.Background.Frame.BackgroundColor = Color.White;
		m_Chart.Background.Frame.SetPredefinedFrameStyle( PredefinedFrameStyle.None );

		Size size = new Size( 1, 1 );
		m_Chart.ChartControlScene.Init( true, null, size, 32 );

		Width = new Unit(300, UnitType.Pixel);
		Height = new Unit(200, UnitType.Pixel);

		// afford server control management
		m_ControlState = new ChartServerControlState(this);

		// image export operation
		m_ImageExport = new ImageExport( m_Chart );

		// Loads the configuration that supplies the temp directory and file prefix used by every
		// file and path method below.
		LoadXMLConfiguration( false );
	}

	/// <summary>
	/// Reached only if Dispose wasn't called, since Dispose suppresses finalization.
	/// </summary>
	~ChartServerControl()
	{
		if ( null != m_Chart )
			m_Chart.Dispose();
	}

	public override void Dispose()
	{
		// Suppressed first, so the finalizer won't dispose the chart a second time.
		GC.SuppressFinalize(this);

		if( m_Chart != null )
			m_Chart.Dispose();
	}

	#endregion PerformanceTweaks

	#region others impl

	#region String Sign & Validate
	/// <summary>
	/// Finds the root directory case-insensitively by upper-casing both strings, then keeps the
	/// original-case text after it, turns backslashes into slashes and adds a leading slash. With
	/// root C:\Web and path c:\web\Temp\a.png, the result is /Temp/a.png. A path that doesn't
	/// contain the root comes back unchanged, and a path that ends exactly at the root gives an
	/// empty string.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal string MakeRelative ( string sFullPath )
	{
		int index;
		string sRelative;
		string sRootDirectory = m_ServerConfiguration.GeneralSettings.RootDirectory;
		string sFullPathUp = sFullPath.ToUpper();
		sRootDirectory = sRootDirectory.ToUpper();

		index = sFullPathUp.IndexOf( sRootDirectory );
		if ( index == -1) 
		{
			// not a subdirectory of the key directory, so no converion
			return sFullPath;
		}

		index += sRootDirectory.Length;      

		sRelative = sFullPath.Substring( index, sFullPath.Length - index );
		sRelative = sRelative.Replace( "\\", "/" );

		// ensure leading '/'
		if( ( sRelative.Length != 0 ) && ( sRelative[ 0 ] != '/' ) )
		{
			StringBuilder sb = new StringBuilder();
			sb.Append( "/" );
			sb.Append( sRelative );
			sRelative = sb.ToString();
		}	

		return sRelative;
	}
	#endregion

	#region Control.RaisePostBackEvents
	/// <summary>
	/// Builds the field name from the event name, e.g. "Axis" becomes m_AxisEventHandler. The
	/// result is false when the reflected value is null.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal bool IsEventSubscribed( string eventName )
	{
		const BindingFlags bindingFlags =
			BindingFlags.Public |
			BindingFlags.NonPublic |
			BindingFlags.Instance |
			BindingFlags.Static |
			BindingFlags.InvokeMethod |
			BindingFlags.GetField;

		// use reflection to obtain the event's intrinsic private event handler
		object obj = this.GetType().InvokeMember( "m_" + eventName + "EventHandler",
			bindingFlags, new ChartEventBinder(), this, null );

		if ( null == obj )
			return false;

		// false if the event handler is null
		return !( (EventHandler)obj == null );
	}

	/// <summary>
	/// The argument is HTML-encoded XML whose root element names a public event, e.g.
	/// &lt;Axis&gt;&lt;p value="0"/&gt;&lt;p value="2"/&gt;&lt;/Axis&gt;. Each child's value
	/// attribute becomes one string argument in document order, and "OnInvoke" + name is called
	/// with them, so the child count must match that method's parameter count. Any error, such as
	/// bad XML, a missing attribute or no matching method, is swallowed.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void RaisePostBackEvent( string eventArgument )
	{
		try
		{
			StringBuilder sBuild = new StringBuilder();

			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external entities and DTD references in the posted XML are not
			// fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(HttpContext.Current.Server.HtmlDecode(eventArgument));

			System.Reflection.EventInfo[] eventsInfo = this.GetType().GetEvents();
		        
			// only check the first level node
			string nodeName = xmlDoc.FirstChild.Name;
            
			// only check the first level's attribute since only one map can be provided
			// in the select node information
			XmlNodeList nodeAttributes = xmlDoc.FirstChild.ChildNodes;
            
			for( int i = 0; i < eventsInfo.Length; ++i )
			{
				// Only a name that matches a declared event is routed, and the loop stops at the
				// first match.
				if( nodeName == eventsInfo[ i ].Name )
				{
					BindingFlags bindingFlags =
						BindingFlags.Public |
						BindingFlags.NonPublic |
						BindingFlags.Instance |
						BindingFlags.Static |
						BindingFlags.InvokeMethod;

					// determine the count of argument
					object[] args = new object[ nodeAttributes.Count ];
					for( int nParam = 0; nParam < nodeAttributes.Count; nParam++ )
					{
						args[ nParam ] = nodeAttributes.Item( nParam ).Attributes.GetNamedItem( "value" ).Value;
					}

					sBuild.Append( "OnInvoke" );
					sBuild.Append( nodeName );

					this.GetType().InvokeMember( sBuild.ToString(),
						bindingFlags, new ChartEventBinder(), this, args );

					break;
				}
			}
		}
		catch( Exception )
		{
		}
	}
	#endregion

	#region File Management
	/// <summary>
	/// Prefix plus a GUID with its dashes removed. Prefix "chart" gives "chart" followed by 32 hex
	/// digits, with no extension added here.
	/// </summary>
	protected string GetTemporaryFileName()
	{
		StringBuilder directoryNameBuilder = new StringBuilder();

		Guid guid = System.Guid.NewGuid();
		string randomValue = guid.ToString();
		randomValue = randomValue.Replace( "-", string.Empty );

		directoryNameBuilder.Append( m_ServerConfiguration.GeneralSettings.FileNamePrefix );
		directoryNameBuilder.Append( randomValue );

		return directoryNameBuilder.ToString();
	}

	/// <summary>
	/// First pass: deletes every file in the temp directory whose age by creation time exceeds
	/// ExpireSpan, while counting the remaining files and their bytes. If either MaxTempFilesCount
	/// or MaxTempDirectorySize is still exceeded, CleanUpUntilLimitsReached then removes the oldest
	/// files. All errors, including those from that call, are swallowed.
	/// </summary>
	protected void CleanUpTempFiles()
	{
		GeneralSettings gs = m_ServerConfiguration.GeneralSettings;
		if( !gs.EnableAutoDelete )
			return;
    
		try
		{
			long filesCount = 0;
			long filesSize = 0;
            
			TimeSpan maxTimeSpan = new TimeSpan( 0 );
			TimeSpan expireInterval = new TimeSpan( 0 );
			expireInterval = gs.ExpireSpan;

			DirectoryInfo tmpDir = new DirectoryInfo( GetPhysicalTempDirectory() );
			DateTime now = System.DateTime.UtcNow;
			foreach( FileInfo currentFile in tmpDir.GetFiles( "*.*" ) )
			{
				// Both times are in UTC, so the age is not shifted by the server's time zone or
				// daylight saving.
				DateTime creationTime = currentFile.CreationTime.ToUniversalTime();

				// calculates the file's lifetime
				maxTimeSpan = now - creationTime;

				// checks if current file has expired, if so delete it
				if( maxTimeSpan > expireInterval )
					currentFile.Delete();
				else
				{
					++filesCount;
					filesSize += currentFile.Length;
				}
			}

			// checks whether the remaining files still need to be trimmed
			if( filesCount > gs.MaxTempFilesCount || filesSize > ( gs.MaxTempDirectorySize * 1024L ) )
				this.CleanUpUntilLimitsReached();
		}
		catch( Exception )
		{
		}
	}

	/// <summary>
	/// Does nothing unless GenerateEventLogWarnings is set. On first use it registers the source in
	/// the Application log. Failures, such as lacking rights to create the source, are swallowed.
	/// </summary>
	private void SaveLogWarningMessage ( string message )
	{
		if( !m_ServerConfiguration.GeneralSettings.GenerateEventLogWarnings )
			return;

		try
		{
			if( !System.Diagnostics.EventLog.SourceExists( "ChartServerControl" ) )
			{
				EventLog.CreateEventSource( "ChartServerControl","Application");
			}

			EventLog statisticsLog = new EventLog();
			statisticsLog.Source = "ChartServerControl";
			statisticsLog.WriteEntry( message, EventLogEntryType.Warning );
		}
		catch{}
	}

	/// <summary>
	/// Each pass rescans the directory, deletes the one oldest file by creation time, and repeats
	/// while the counts taken before that deletion exceed a limit. It therefore ends one file past
	/// the point where the limits are met. With MaxTempFilesCount 10 and 12 files, the passes see
	/// 12, 11 and 10, and the loop stops with 9 files left.
	/// </summary>
	private void CleanUpUntilLimitsReached()
	{
		GeneralSettings gs = m_ServerConfiguration.GeneralSettings;

		long filesCount = 0;
        long filesSize = 0;
        
        TimeSpan expireInterval = gs.ExpireSpan;
		DateTime now = System.DateTime.UtcNow;

		do 
		{
			filesCount = 0;
			filesSize = 0;

			FileInfo oldestFile = null;

			DirectoryInfo tmpDir = new DirectoryInfo( GetPhysicalTempDirectory() );

			// determines the temporary directory constraints
			foreach( FileInfo currentFile in tmpDir.GetFiles( "*.*" ) )
			{
				++filesCount;
				filesSize += currentFile.Length;

				if( ( oldestFile == null ) ||
					( oldestFile.CreationTime > currentFile.CreationTime ) )
				{
					oldestFile = currentFile;
				}
			}

			// in case temp directory's empty, returns immediately
			if( null == oldestFile )
				return;

			// Still deleted to meet the limits, but the loss of a file inside its ExpireSpan is
			// recorded as a warning.
			if( ( now - ( oldestFile.CreationTime.ToUniversalTime() ) ) < expireInterval )
				this.SaveLogWarningMessage( @"ChartServerControl deleted a non-expired file [" + oldestFile.FullName + @"]" );

			oldestFile.Delete();
		}
		while( ( filesCount > gs.MaxTempFilesCount ) ||
			   ( filesSize > ( gs.MaxTempDirectorySize * 1024L ) )
		);
	}
	#endregion

	#region Directory Management
	/// <summary>
	/// Builds the virtual URL of a file in the temp directory. GetPhysicalTempDirectory maps the
	/// same setting to a disk path for file access.
	/// </summary>
	internal string GetServerPath( string sFileName )
	{
		return ServerConfiguration.GeneralSettings.TempDirectory + @"/" + sFileName;
	}

	internal string GetPhysicalTempDirectory()
	{
		string sVirtualPath = m_ServerConfiguration.GeneralSettings.TempDirectory;
		return MapPathSecure( sVirtualPath );
	}
	#endregion

	#region Parsing
	/// <summary>
	/// Gathers the StringHolderCount and StringHolder objects that ChartServerControlBuilder
	/// produced from inner tags. The count object goes to index 0. Once the collection's size
	/// equals the count it declares, the collection is handed to the StringHolderCollection setter
	/// to load the state, and the field is reset. The size includes the count entry itself, so a
	/// count of 4 means the count object plus three holders.
	/// </summary>
	protected override void AddParsedSubObject(object obj)
	{
		if( m_StringHolderCollection == null )
		{
			m_StringHolderCollection = new StringHolderCollection();
		}
            
		if( obj is StringHolderCount )
		{
			m_StringHolderCollection.Insert( 0, obj );
		}
            
		if( obj is StringHolder )
		{
			if( m_StringHolderCollection == null )
			{
				m_StringHolderCollection = new StringHolderCollection();
			}
            
			m_StringHolderCollection.Add( obj );
		}
            
		if( ( ( m_StringHolderCollection[ 0 ] ) is StringHolderCount ) && ( m_StringHolderCollection.Count == ( (StringHolderCount)m_StringHolderCollection[ 0 ] ).Count ) )
		{
			StringHolderCollection = m_StringHolderCollection;
			m_StringHolderCollection = null;
		}
	}
	#endregion
	#endregion

	// Attributes
	const string _VIEWSTATE_KEY = "ChartServerControlState";

	/// <summary>
	/// Replaced whenever State is assigned; every chart property above reads through this field.
	/// </summary>
	internal Xceed.Chart.Core.ChartControlBase m_Chart = null;
	Xceed.Chart.Core.ImageExport m_ImageExport = null;
	ServerConfiguration m_ServerConfiguration = null;

	ChartServerControlState m_ControlState = null;
	/// <summary>
	/// Accumulates parsed holder tags until the declared count is reached, then is reset to null.
	/// </summary>
	StringHolderCollection m_StringHolderCollection = null;

    /// <summary>
    /// Off by default, so SaveViewState writes no state file unless this is set.
    /// </summary>
    bool m_bSaveChartState = false;
}


/// <summary>
/// Tags ending in StringHolderCount or StringHolder become those types and reach
/// AddParsedSubObject; any other tag maps to null.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
public sealed class ChartServerControlBuilder :  ControlBuilder
{
	public override System.Type GetChildControlType(string tagName, IDictionary attribs)
	{
		if(tagName.EndsWith("StringHolderCount"))
		{
			return typeof(Xceed.Chart.Server.StringHolderCount);
		}

		if(tagName.EndsWith("StringHolder"))
		{
			return typeof(Xceed.Chart.Server.StringHolder);
		}

		return null;
	} 

	/// <summary>
	/// Inner text is kept, since the holder tags carry their data as text.
	/// </summary>
	public override bool NeedsTagInnerText()
	{
		return true;
	}
	
	// Ignore all literals - we only care about tags.
	public override void AppendLiteralString(string s)
	{
	} 
}


/// <summary>
/// Serializable pair of the chart and its interactivity operations. OnSaveToStream writes them in
/// that order, and OnLoadFromStream must read them back in the same order.
/// </summary>
[ Serializable, ClassInterface( ClassInterfaceType.AutoDual )]
public sealed class ChartServerControlState : ChartControlStateBase 
{
	internal ChartServerControl m_Control;
	internal ChartControlBase m_BaseControl;
	internal InteractivityOperationsCollection m_InteractivityOperations;
    
	public ChartServerControlState( ChartServerControl control )
	{
		m_Control = control;
		// Captures the control's current chart, so the control must have created m_Chart before
		// constructing its state.
		m_BaseControl = control.m_Chart;

		m_InteractivityOperations = new InteractivityOperationsCollection();
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public override void OnLoadFromStream( IFormatter formatter, Stream stream )
	{
		// Loading builds a new state and assigns it to the control instead of filling this one.
		// The control's State setter then swaps in the deserialized chart and rebinds ImageExport.
		ChartServerControlState newState = new ChartServerControlState( m_Control );
		newState.m_BaseControl = (ChartControlBase)formatter.Deserialize( stream );
		newState.m_InteractivityOperations = (InteractivityOperationsCollection)formatter.Deserialize( stream );

		m_Control.State = newState;
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public override void OnSaveToStream( IFormatter formatter, Stream stream )
	{
		formatter.Serialize( stream, m_BaseControl );
		formatter.Serialize( stream, m_InteractivityOperations );
	}
}
}
