/*
 * Renders charts on the server and produces HTML image maps for them. ImageDescription and its
 * subclasses pick the image format, encoder and pixel format. Browser decides from a regex and a
 * version range whether a requesting browser qualifies, and BrowserResponsePair ties such a rule
 * to a Response. BaseImageMap turns the chart's color-coded image map bitmap into rectangles per
 * event entry. Every settings class reads or writes its fields as XML attributes in Serialize,
 * where bSave selects the direction. GenerateFileAndHtml must run first: it renders, keeps the
 * chart and map state, writes the img tag, then drives a fixed sequence of virtual writer hooks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Serialization;

using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Utils.Licensing;

namespace Xceed.Chart.Server
{
	#region ChartLicense

	/// <summary>
	/// Limits the license key check to the ASP.NET chart product at major 3, minor 0, with Licenser
	/// as the licensee type.
	/// </summary>
	internal class ChartLicense : XceedLicense
	{
		public ChartLicense( string licenseKey ) : 
			base( licenseKey )
		{
		}

		protected override XceedLicense.ProductVersion[] AllowedVersions
		{
			get
			{
				XceedLicense.ProductVersion[] versions = new XceedLicense.ProductVersion[1];
				versions[ 0 ] = new XceedLicense.ProductVersion( LicenseProduct.XceedChartASPNET, 3, 0 );

				return versions;
			}
		}

		protected override System.Type LicenseeType
		{
			get
			{
				return typeof( Licenser );
			}
		}
	}

	#endregion ChartLicense

	#region ImageDescription class

	/// <summary>
	/// Defaults to 24 bits per pixel and PNG; the base returns empty MIME type and extension, so
	/// subclasses override GetMimeType to drive the encoder lookup.
	/// </summary>
	public class ImageDescription : XmlSupport, System.ICloneable
	{
	#region Data

		protected int				m_nBitsPerPixel;

	#endregion Data

	#region Constructor

		public ImageDescription()
		{
			m_nBitsPerPixel = 24;
		}

	#endregion Constructor

	#region Methods

		public int BitsPerPixel
		{
			get
			{
				return m_nBitsPerPixel;
			}

			set
			{
				m_nBitsPerPixel = value;
			}
		}

		public virtual string GetMimeType()
		{
			return string.Empty;
		}

		public virtual string GetExtension()
		{
			return string.Empty;
		}

		public virtual ImageType GetImageType()
		{
			return ImageType.PNG;
		}


		/// <summary>
		/// A memberwise copy is complete here because the only field is a value type.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void SaveImage( System.Drawing.Bitmap bitmap, string sFullFileName )
		{
			// File output picks the format from GetImageType alone; the MIME type, encoder
			// parameters and BitsPerPixel are not used on this path.
			bitmap.Save( sFullFileName, ImageFormatFromImageType( GetImageType() ) );
		}

		/// <summary>
		/// Any ImageType value not listed keeps the initial PNG format.
		/// </summary>
		private ImageFormat ImageFormatFromImageType ( ImageType nImageType )
		{
			ImageFormat m = ImageFormat.Png;

			switch( nImageType )
			{
				case ImageType.BMP:
					m = ImageFormat.Bmp;
					break;

				case ImageType.JPEG:
					m = ImageFormat.Jpeg;
					break;

				case ImageType.PNG:
					m = ImageFormat.Png;
					break;

				case ImageType.GIF:
					m = ImageFormat.Gif;
					break;

				case ImageType.TIFF:
					m = ImageFormat.Tiff;
					break;

			}

			return m;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void StreamImage( System.Drawing.Bitmap bitmap, System.IO.Stream outputStream )
		{
			// Stream output goes through the codec found by MIME type, with parameters from
			// GetEncoderParameters, which is null in the base.
			ImageCodecInfo info = this.GetImageCodecInfo();

			bitmap.Save( outputStream, info, GetEncoderParameters( info ) );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual EncoderParameters GetEncoderParameters ( ImageCodecInfo imageCodecInfo )
		{
			return null;
		}

		/// <summary>
		/// Linear search of the installed encoders for the first exact MIME match; returns null
		/// when none matches.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual ImageCodecInfo GetImageCodecInfo()
		{
			string sMimeType = GetMimeType();

			ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
			foreach( ImageCodecInfo encoder in imageEncoders )
			{
				if( encoder.MimeType == sMimeType )
				{
					return encoder;
				}
			}

			return null;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		internal virtual PixelFormat GetPixelFormat()
		{
			// 1, 4, 8 and 16 all give 16bpp RGB565, so BitsPerPixel = 8 yields Format16bppRgb565;
			// any value not listed falls back to 24bpp.
			switch( m_nBitsPerPixel )
			{
				case 1:
					return System.Drawing.Imaging.PixelFormat.Format16bppRgb565;

				case 4:
					return System.Drawing.Imaging.PixelFormat.Format16bppRgb565;

				case 8:
					return System.Drawing.Imaging.PixelFormat.Format16bppRgb565;

				case 16:
					return System.Drawing.Imaging.PixelFormat.Format16bppRgb565;

				case 24:
					return System.Drawing.Imaging.PixelFormat.Format24bppRgb;

				case 32:
					return System.Drawing.Imaging.PixelFormat.Format32bppRgb;

				default:
					return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			XmlAttributeCollection attributes = section.Attributes;

			if ( bSave )
			{
				this.SetIntAttribute( "bitsPerPixel", m_nBitsPerPixel, attributes, document );
			} 
			else
			{
				// A missing attribute loads as 24, the same as the constructor default.
				m_nBitsPerPixel = this.GetIntAttribute( "bitsPerPixel", 24, attributes );
			}
		}

		#endregion Methods
	}

	#endregion ImageDescription

	#region BitmapDescription class

	/// <summary>
	/// Fixes the type to BMP with MIME image/bmp and extension .bmp, so both file and stream output
	/// encode as BMP.
	/// </summary>
	public sealed class BitmapDescription : ImageDescription
	{

	#region Constructor

		public BitmapDescription()
		{
		}

	#endregion COnstructor

	#region Methods

		public override string GetMimeType()
		{
			return "image/bmp";
		}

		public override string GetExtension()
		{
			return ".bmp";
		}

		public override ImageType GetImageType()
		{
			return ImageType.BMP;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}


	#endregion Methods
	}

	#endregion BitmapDescription class

	#region Browser class

	public class Browser : XmlSupport
	{
	#region Data

		/// <summary>
		/// An empty match or no-match expression disables that test; the From and To fields bound
		/// the accepted browser version.
		/// </summary>
		protected string			m_sMatchExpression;
		protected string			m_sNoMatchExpression;
		protected int				m_nFromMajorVersion;
		protected double			m_fFromMinorVersion;
		protected int				m_nToMajorVersion;
		protected double			m_fToMinorVersion;
		protected bool				m_bMatchIfBiggerVersion;

	#endregion Data

	#region Constructor

		public Browser()
		{
			this.m_sMatchExpression   = s_sDefaultMatchExpression;
			this.m_sNoMatchExpression = s_sDefaultNoMatchExpression;
			this.m_bMatchIfBiggerVersion = true;
			this.m_nFromMajorVersion  = 0;
			this.m_fFromMinorVersion  = 0;
			this.m_nToMajorVersion    = 0;
			this.m_fToMinorVersion    = 0;
		}

	#endregion Constructor

	#region Methods

		/// <summary>
		/// By default any browser string containing MSIE passes, and nothing is excluded.
		/// </summary>
		protected static string s_sDefaultMatchExpression   = ".*MSIE.*";
		protected static string s_sDefaultNoMatchExpression = string.Empty;

		public string MatchExpression
		{
			get
			{
				return m_sMatchExpression;
			}

			set
			{
				m_sMatchExpression = value;
			}
		}

		public string NoMatchExpression
		{
			get
			{
				return m_sNoMatchExpression;
			}

			set
			{
				m_sNoMatchExpression = value;
			}
		}

		public int FromMajorVersion
		{
			get
			{
				return m_nFromMajorVersion;
			}

			set
			{
				m_nFromMajorVersion = value;
			}
		}

		public double FromMinorVersion
		{
			get
			{
				return m_fFromMinorVersion;
			}

			set
			{
				m_fFromMinorVersion = value;
			}
		}

		public int ToMajorVersion
		{
			get
			{
				return m_nToMajorVersion;
			}

			set
			{
				m_nToMajorVersion = value;
			}
		}

		public double ToMinorVersion
		{
			get
			{
				return m_fToMinorVersion;
			}

			set
			{
				m_fToMinorVersion = value;
			}
		}

		public bool MatchIfBiggerVersion
		{
			get
			{
				return m_bMatchIfBiggerVersion;
			}

			set
			{
				m_bMatchIfBiggerVersion = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool MatchRequiredBrowserCapabilities(HttpBrowserCapabilities BrowserCaps )
		{
			// Regex.Match is unanchored, so a pattern succeeds if it matches anywhere in the
			// browser name.
			if( m_sMatchExpression.Length != 0 )
			{
				Regex regex = new Regex ( m_sMatchExpression );
				if ( !regex.Match( BrowserCaps.Browser ).Success )
				{
					return false;
				}
			}

			if( m_sNoMatchExpression.Length != 0 )
			{
				Regex regex = new Regex ( m_sNoMatchExpression );
				if ( regex.Match ( BrowserCaps.Browser ).Success )
				{
					return false;
				}
			}

			// The lower bound is inclusive. From 5.0 against browser 5.0 gives VerCheck 0, which
			// passes; against 4.9 it gives 1, which rejects.
			if ( VerCheck ( m_nFromMajorVersion, m_fFromMinorVersion, BrowserCaps.MajorVersion, BrowserCaps.MinorVersion ) > 0 )
			{
				return false;
			}
			else
			{
				// With MatchIfBiggerVersion set there is no upper bound.
				if ( m_bMatchIfBiggerVersion )
				{
					return true;
				}
				else
				{
					// The upper bound is exclusive. To 7.0 against browser 6.5 gives 1 and
					// accepts; against 7.0 it gives 0 and rejects.
					if ( VerCheck ( m_nToMajorVersion, m_fToMinorVersion, BrowserCaps.MajorVersion, BrowserCaps.MinorVersion ) > 0 )
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			XmlAttributeCollection attributes = section.Attributes;

			if ( bSave )
			{
				this.SetStringAttribute( "matchExpression", m_sMatchExpression, attributes, document );
				this.SetStringAttribute( "noMatchExpression", m_sNoMatchExpression, attributes, document );
				// The attribute key is spelled the same way here and in the load branch; changing
				// only one of them drops this setting from existing XML.
				this.SetBoolAttribute( "matchIfBiggerVerion", m_bMatchIfBiggerVersion, attributes, document );
				this.SetIntAttribute( "fromMajorVersion", m_nFromMajorVersion, attributes, document );
				this.SetDoubleAttribute("fromMinorVersion", m_fFromMinorVersion, attributes, document );
				this.SetIntAttribute( "toMajorVersion", m_nToMajorVersion, attributes, document );
				this.SetDoubleAttribute("toMinorVersion", m_fToMinorVersion, attributes, document );
			} 
			else
			{
				m_sMatchExpression   = this.GetStringAttribute( "matchExpression", s_sDefaultMatchExpression, attributes );
				m_sNoMatchExpression = this.GetStringAttribute( "noMatchExpression", s_sDefaultNoMatchExpression, attributes );
				m_bMatchIfBiggerVersion = this.GetBoolAttribute( "matchIfBiggerVerion", true, attributes );
				m_nFromMajorVersion  = this.GetIntAttribute( "fromMajorVersion", 0, attributes );
				m_fFromMinorVersion  = this.GetDoubleAttribute( "fromMinorVersion", 0, attributes );
				m_nToMajorVersion    = this.GetIntAttribute( "toMajorVersion", 0, attributes );
				m_fToMinorVersion    = this.GetDoubleAttribute( "toMinorVersion", 0, attributes );
			}
		}

		/// <summary>
		/// Returns 1 when the first version is greater, -1 when smaller and 0 when equal. Majors
		/// decide first, and minors are compared only on equal majors, e.g. (5, 0.5, 6, 0) gives
		/// -1.
		/// </summary>
		protected int VerCheck ( int nMajor, double fMinor, int nMajor2, double fMinor2 )
		{
			if ( nMajor == nMajor2 )
			{
				if ( fMinor == fMinor2 )
				{
					return 0;
				}
				else
				{
					if ( fMinor > fMinor2 )
					{
						return 1;
					}
					else
					{
						return -1;
					}
				}
			}
			else
			{
				if ( nMajor > nMajor2 )
				{
					return 1;
				}
				else
				{
					return -1;
				}
			}
		}

	#endregion Methods
	}
	#endregion Browser

	#region BrowserResponsePair class

	/// <summary>
	/// Defaults to a Browser that accepts any MSIE version and a PNG Response.
	/// </summary>
	public class BrowserResponsePair : XmlSupport
	{
	#region Data

		protected Browser			m_Browser;
		protected Response			m_Response;

	#endregion Data

	#region Constructor

		public BrowserResponsePair()
		{
			m_Browser  = new Browser();
			m_Response = new Response( ImageType.PNG );
		}

	#endregion Constructor

	#region Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			if( bSave )
			{
				// Saving writes the browser and the response as two child elements of the section.
				XmlNode nodeBrowser = document.CreateNode( XmlNodeType.Element, "Browser", String.Empty );
				m_Browser.Serialize( document, nodeBrowser, bSave );
				section.AppendChild( nodeBrowser );

				XmlNode nodeResponse = document.CreateNode( XmlNodeType.Element, "Response", String.Empty );
				m_Response.Serialize( document, nodeResponse, bSave );
				section.AppendChild( nodeResponse );
			}
			else
			{
				// On load, unknown child names are ignored, and if a name repeats the last one
				// wins.
				foreach( XmlNode node in section.ChildNodes )
				{
					if( node.Name == "Browser" )
					{
						m_Browser.Serialize( document, node, bSave );
					}

					if( node.Name == "Response" )
					{
						// The Response is recreated from its "type" attribute, Image when absent,
						// before its own settings are read. The Browser is instead loaded into the
						// existing instance.
						string sType = this.GetStringAttribute( "type", "Image", node.Attributes );
						
						// Replacing the instance lets the loaded response have a different
						// concrete type than the one present before loading.
						m_Response = Response.CreateFromType( sType );
						m_Response.Serialize( document, node, bSave );
					}
				}
			}
		}

		public Browser Browser
		{
			get
			{
				return m_Browser;
			}
			set
			{
				m_Browser = value;
			}
		}

		public Response Response
		{
			get
			{
				return m_Response;
			}
			set
			{
				m_Response = value;
			}
		}

	#endregion Methods
	}

	#endregion BrowserResponsePair

	#region BinaryFormatterSerializationMap class

	/// <summary>
	/// Marker attribute with no data, allowed only on properties.
	/// </summary>
	[ 
		EditorBrowsable( EditorBrowsableState.Never ),
		AttributeUsage( AttributeTargets.Property )
	]
	public sealed class BinarySerializationPropertyAttribute : Attribute
	{
		public BinarySerializationPropertyAttribute() :
			base()
		{
			// Do nothing special here
		}
	}

	#endregion BinaryFormatterSerialization class
	
	#region BaseImageMap class

	public class BaseImageMap : Response
	{
	#region Data

		protected string                m_sFileName;
		protected string                m_sImageName;
		protected string                m_sMapName;
		protected GLImageMapState       m_ImageMapState;
		protected HtmlTextWriter        m_HtmlOutput;
		/// <summary>
		/// Scratch counting table, created per DivideImage call and reused for every cell by
		/// GetAvgColorIndexForPixel.
		/// </summary>
		protected SortedList            m_Color2Count;
		/// <summary>
		/// EventInfo objects in the order GenerateEventHandlers added them; WriteRect indexes it by
		/// color value.
		/// </summary>
		protected ArrayList				m_mapColor2EventInfo;

		protected bool					m_bUseAverageColor;
		protected int					m_nGridCellSize;

	#endregion Data

	#region Construction

		public BaseImageMap ( ImageType nImageType ) : base( nImageType )
		{
			m_mapColor2EventInfo = new ArrayList();

			m_bUseAverageColor = false;
			// Loading XML without a gridCellSize attribute gives 3, not this constructor value of
			// 5.
			m_nGridCellSize = 5;
		}
	#endregion Construction

	#region Properties

		public bool UseAverageColor
		{
			get
			{
				return m_bUseAverageColor;
			}

			set
			{
				m_bUseAverageColor = value;
			}
		}

		public int GridCellSize
		{
			get
			{
				return m_nGridCellSize;
			}

			set
			{
				m_nGridCellSize = value;
			}
		}

	#endregion Properties

	#region Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			XmlAttributeCollection attributes = section.Attributes;

			if ( bSave )
			{
				this.SetBoolAttribute( "useAverageColor", m_bUseAverageColor, attributes, document );
				this.SetIntAttribute( "gridCellSize", m_nGridCellSize, attributes, document );
			} 
			else
			{
				m_bUseAverageColor = this.GetBoolAttribute( "useAverageColor", false, attributes );
				m_nGridCellSize = this.GetIntAttribute( "gridCellSize", 3, attributes );
			}

			// The base response reads or writes its own attributes on the same section node after
			// these.
			base.Serialize( document, section, bSave );
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void GenerateFileAndHtml( ChartServerControl Chart, string sFileName, Size szDimensions, HtmlTextWriter output )
		{
			StringBuilder sbMapName = new StringBuilder();
			// Rendering must come first, because the image map state read below from the chart's
			// scene comes from this render.
			GenerateImage( Chart, sFileName, szDimensions );					//this will set the ImageMap for us.

			m_HtmlOutput = output;
			// The chart is stored before GenerateImageMap, because GenerateEventHandlers passes it
			// to CacheValues.
			m_Chart = Chart;								//keep chart control around as long as we need it...
			sbMapName.Append( "MAP_" );
			sbMapName.Append( sFileName );
			m_sFileName = sFileName;
			// For sFileName "a-b" the map is named "MAP_a-b" and the image id becomes "a_b"; the
			// img tag's usemap points at the map name.
			m_sMapName = sbMapName.ToString();
			m_sImageName = m_sFileName.Replace( "-", "_" );
			
			m_ImageMapState = ((GLDevice)( Chart.ChartControlScene ) ).GetImageMapState();
			System.Web.UI.WebControls.Image img = GetTempImageControl( Chart, sFileName );
			img.Attributes.Add ( "id", m_sImageName );
			img.Attributes.Add ( "usemap", "#" + m_sMapName );
			img.RenderControl( output );

			GenerateImageMap();
		}

		/// <summary>
		/// Event handlers are generated before DivideImage, because WriteRect looks up the list
		/// that GenerateEventHandlers fills; the method always returns true.
		/// </summary>
		protected bool GenerateImageMap()
		{
			WriteHeader();
			GenerateEventHandlers();
			WriteMapBegin();
			DivideImage();
			WriteRectanglesToMap();
			WriteMapEnd();
			WriteFooter();

			return true;
		}
		/// <summary>
		/// Entry 0 is written after all others, so the whole-image rectangle that DivideImage gives
		/// color 0 when the background is separate comes out last.
		/// </summary>
		protected void WriteRectanglesToMap()
		{
			EventInfo eventInfo;

			for( int i = 1; i < m_mapColor2EventInfo.Count; i++ )
			{
				eventInfo = (EventInfo)( m_mapColor2EventInfo[ i ] );

				this.WriteEvent( eventInfo );
			}

			// Loop for the item 0 after the others
			if( m_mapColor2EventInfo.Count > 0 )
			{
				this.WriteEvent( (EventInfo)( m_mapColor2EventInfo[ 0 ] ) );
			}
		}

		/// <summary>
		/// Factory hook that lets subclasses store a derived EventInfo.
		/// </summary>
		protected virtual EventInfo CreateEventInfo( int nColorIndex, string sEventHandler, IObjectEventSink pObjectEventSink, int nID )
		{
			return new EventInfo( nColorIndex, sEventHandler, pObjectEventSink, nID );
		}

		/// <summary>
		/// These writer hooks are empty in the base. GenerateImageMap and GenerateEventHandlers
		/// call them at fixed points, so subclasses emit markup by overriding them.
		/// </summary>
		protected virtual void WriteOnMouseMoveEvent( EventInfo newEventInfo )
		{
		}

		protected virtual void WriteOnMouseClickEvent( EventInfo newEventInfo )
		{
		}

		protected virtual void WriteEvent( EventInfo eventInfo )
		{
		}

		protected virtual void WriteMapBegin()
		{
			// Do Nothing
		}

		protected virtual void WriteMapEnd()
		{
			// Do Nothing
		}

		protected virtual void WriteScriptBegin()
		{
			// Do Nothing
		}

		protected virtual void WriteScriptEnd()
		{
			// Do Nothing
		}

		protected virtual void AppendImageMapTag()
		{
			// Do Nothing
		}

		protected virtual void WriteHeader()
		{
			// Do Nothing
		}

		protected virtual void WriteFooter()
		{
			// Do Nothing
		}

		/// <summary>
		/// Scans the map bitmap in square grid cells, row by row. Each cell gets one color value,
		/// and a run of cells with the same value is merged into one rectangle that WriteRect adds
		/// to the matching entry.
		/// </summary>
		protected void DivideImage()
		{
			Rectangle  rcTemp = new Rectangle ( 0, 0, 0, 0 ); 
			Rectangle  rcAreaRect = new Rectangle ( 0, 0, 0, 0 );

			Bitmap bitmap = m_ImageMapState.GetBitmap();

			int nWidth, nHeight;
			int nColorIndex = 0, nLastColorIndex = 0;
			bool bRectOpen = false;
			int nImageWidth = bitmap.Width;
			int nImageHeight = bitmap.Height;
			bool bSeparateBackground = GetSeparateBackground();
			m_Color2Count = new SortedList();

			for ( int y = 0; y < nImageHeight; y += m_nGridCellSize )
			{
				for ( int x = 0 ; x < nImageWidth; x += m_nGridCellSize )
				{
					// Edge cells are clipped: with width 12 and cell size 5, cells start at x 0, 5
					// and 10, and the last is 2 wide.
					if ( x + m_nGridCellSize >= nImageWidth ) 
					{
						nWidth = nImageWidth - x;
					} 
					else
					{
						nWidth = m_nGridCellSize;
					}

					if ( y + m_nGridCellSize >= nImageHeight ) 
					{
						nHeight = nImageHeight - y;
					} 
					else 
					{
						nHeight = m_nGridCellSize;
					}

					rcTemp = new Rectangle ( x , y , nWidth , nHeight );

					if( m_bUseAverageColor )
					{
						nColorIndex = GetAvgColorIndexForPixel( rcTemp, bitmap );
					}
					else
					{
						// Without averaging, only the cell's center pixel is sampled, e.g. pixel
						// (11, 2) for the cell (10, 0, 2, 5).
						nColorIndex = Color2Int( bitmap.GetPixel( rcTemp.Left + rcTemp.Width / 2, rcTemp.Top + rcTemp.Height / 2 ) );
					}

					if ( nColorIndex == nLastColorIndex ) 
					{
						// Widens the open rectangle to the current cell's right edge while keeping
						// its left, top and height.
						rcAreaRect = new Rectangle ( rcAreaRect.Left, rcAreaRect.Top, rcTemp.Right - rcAreaRect.Left, rcAreaRect.Height );
					} 
					else 
					{
						if( bRectOpen )
						{
							// When the background is separate, runs of color 0 are not written,
							// since color 0 gets the whole image once at the end.
							if ( nLastColorIndex != 0 || !bSeparateBackground ) 
							{
								WriteRect ( rcAreaRect, nLastColorIndex );
							}
						}
						rcAreaRect = new Rectangle ( rcTemp.Left, rcTemp.Top, rcTemp.Width, rcTemp.Height );
						nLastColorIndex = nColorIndex;
						bRectOpen = true;
					}
				}

				// the last color block of the line not completed
				if ( nLastColorIndex != 0 || !bSeparateBackground ) 
				{
					WriteRect ( rcAreaRect, nLastColorIndex );
					bRectOpen = false;
				}
			}

			if( bSeparateBackground )
			{
				Rectangle rcRect = new Rectangle( 0, 0, bitmap.Width, bitmap.Height );
				WriteRect ( rcRect, 0 );
			}
		}

		/// <summary>
		/// Returns the most frequent color in the cell, not an average. For three pixels of value 5
		/// and two of value 9 it returns 5. On a tie the lowest value wins, since SortedList keeps
		/// keys ascending and only a strictly greater count replaces the maximum.
		/// </summary>
		protected int GetAvgColorIndexForPixel( Rectangle rcTemp, Bitmap bitmap )
		{
			int x;
			int y;
			int nClr;
			int nIndex;
			int nInc;
			int nMaxValue;
			int nMaxKey;

			// Relies on DivideImage having created m_Color2Count before calling this method.
			m_Color2Count.Clear();

			for( x = rcTemp.Left; x < rcTemp.Right; x++ )
			{
				for( y = rcTemp.Top; y < rcTemp.Bottom; y++ )
				{
					nClr = Color2Int( bitmap.GetPixel( x, y ) );

					nIndex = m_Color2Count.IndexOfKey( nClr );

					if ( nIndex == -1 ) 
					{
						// if not found add it.
						m_Color2Count.Add( nClr , 1 );
					} 
					else 
					{
						nInc = (int)m_Color2Count.GetByIndex( nIndex );
						m_Color2Count.SetByIndex( nIndex, nInc + 1 );
					}
				}
			}

			// An empty rectangle yields 0, the background value.
			if( m_Color2Count.Count == 0 )
			{
				return 0;
			}

			nIndex = 0;
			nMaxValue = (int)m_Color2Count.GetByIndex( 0 );

			for ( int i = 1; i < m_Color2Count.Count; i++ ) 
			{
				nInc = (int)m_Color2Count.GetByIndex ( i );

				if ( nInc > nMaxValue ) 
				{
					nIndex = i;
					nMaxValue = nInc;
				}
			}

			nMaxKey = (int)m_Color2Count.GetKey( nIndex );

			return nMaxKey;
		}
			

		protected void GenerateEventHandlers()
		{
			GLEventSinkDescription description = new GLEventSinkDescription();

			StringBuilder sbEventHandler = new StringBuilder();
			WriteScriptBegin();

			m_mapColor2EventInfo.Clear();
			// Handler names are "E" plus the state index, e.g. "E3". Entries whose GetAt fails are
			// skipped, so a list position can differ from its state index.
			for ( int i = 0 ; i < m_ImageMapState.Count; i++ ) 
			{
				sbEventHandler.Remove( 0, sbEventHandler.Length );
				sbEventHandler.AppendFormat( "E{0:}", i);

				if ( m_ImageMapState.GetAt( i, description ) ) 
				{
					// The same description object is refilled on each pass, so its sink and ID are
					// read out here, for the current entry.
					EventInfo newEventInfo = CreateEventInfo( i, sbEventHandler.ToString(), description.ObjectEventSink, description.ID );
					newEventInfo.CacheValues( m_Chart );
					WriteOnMouseMoveEvent ( newEventInfo );
					WriteOnMouseClickEvent( newEventInfo );

					m_mapColor2EventInfo.Add ( newEventInfo );
				} 
			}
			WriteScriptEnd();
		}

		/// <summary>
		/// Out-of-range color values and empty entries are ignored; otherwise the rectangle is
		/// added to that entry's polygon set, which WriteEvent later outputs.
		/// </summary>
		protected void WriteRect(Rectangle rcAreaRect, int nColorIndex)
		{
			// always check this
			if ( nColorIndex < m_mapColor2EventInfo.Count && nColorIndex >= 0 ) 
			{
				EventInfo eventInfo = (EventInfo)m_mapColor2EventInfo[ nColorIndex ];
				if ( !eventInfo.IsEmpty() ) 
				{
					eventInfo.PolygonManager.AddRectangle( rcAreaRect );
				}
			}
		}

		/// <summary>
		/// Subclasses can return false so that color 0 runs are written like any other color, with
		/// no whole-image rectangle.
		/// </summary>
		protected virtual bool GetSeparateBackground()
		{
			return true;
		}

		protected int Color2Int( Color color )
		{
			// Packs blue high, green middle and red low: R 1, G 2, B 3 gives 3*65536 + 2*256 + 1 =
			// 197121.
			return color.B*65536  + color.G*256 + color.R;
		}

		protected Color Int2Color( int nValue )
		{
			int nBlue, nGreen, nRed;

			// Despite the variable names, bits 16 to 23 hold blue and the low byte holds red;
			// passing them swapped into FromArgb restores the color, so 197121 gives R 1, G 2, B 3
			// with full alpha.
			nRed   = ( nValue & 0xFF0000 ) >> 16;
			nGreen = ( nValue & 0x00FF00 ) >> 8;
			nBlue  =   nValue & 0x0000FF;

			return Color.FromArgb( nBlue, nGreen, nRed );
		}

	#endregion Methods
	}
	#endregion BaseImageMap
}
