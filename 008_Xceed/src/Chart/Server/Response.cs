namespace Xceed.Chart.Server
{
	#region Namespace imports

	using System;
	using System.IO;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Image = System.Web.UI.WebControls.Image;

	#endregion

	/// <summary>This class serializes to and from an XML document.  Another base class
	/// that inherits from this class is <see cref="Xceed.Chart.Server.Response"/>. This class can be serialized to and
	/// from an XML document.
	/// </summary>
	public class XmlSupport
	{
		public XmlSupport ()
		{
		}

		#region Serialization
		/// <summary>This method serializes this class to and from an XML document.  It is used internally to
		/// the chart framework, and you should not use this method in your code.  </summary>
		/// <param name="document">The XML document that you would like to serialize this
		/// class to or from.</param>
		/// <param name="section">The XML element that you would like to serialize this class to
		/// or from.</param>
		/// <param name="bSave">If True, this class is serialized to the <B>document</B> document.
		/// If false, this class is serialized from the <B>document</B> document.</param>
		/// <overload>Serialize(XmlDocument, XmlNode, bool)</overload>
		/// <remarks><P>This method is used internally to
		/// the chart framework, and you should not use this method in your code.</P></remarks>
		public virtual void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			// to be overriden by derived classes
		}

		/// <summary>Sets an attribute of type TimeSpan.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="timeSpan">The value of the attribute.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object</param>
		/// <param name="document">The document that is being serialized when this method is called.</param>
		public void SetTimeSpanAttribute ( String sName, TimeSpan timeSpan, XmlAttributeCollection xmlAttributes,
			XmlDocument document )
		{
			XmlAttribute attribute = ( XmlAttribute )document.CreateNode( XmlNodeType.Attribute, sName, String.Empty );
			// TimeSpan.ToString gives the [-][d.]hh:mm:ss[.fffffff] form that TimeSpan.Parse reads
			// back.
			attribute.Value = timeSpan.ToString();
			xmlAttributes.Append( attribute );
		}

		/// <summary>Sets an attribute of type String.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="sValue">The value of the attribute.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object</param>
		/// <param name="document">The document that is being serialized when this method is called.</param>
		public void SetStringAttribute ( String sName, String sValue, XmlAttributeCollection xmlAttributes,
			XmlDocument document )
		{
			XmlAttribute attribute = ( XmlAttribute )document.CreateNode( XmlNodeType.Attribute, sName, string.Empty );
			attribute.Value = sValue;
			xmlAttributes.Append( attribute );
		}

		/// <summary>Sets an attribute of type int.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="nValue">The value of the attribute.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object</param>
		/// <param name="document">The document that is being serialized when this method is called.</param>
		public void SetIntAttribute ( String sName, int nValue, XmlAttributeCollection xmlAttributes,
			XmlDocument document )
		{
			XmlAttribute attribute = ( XmlAttribute )document.CreateNode( XmlNodeType.Attribute, sName, string.Empty );
			attribute.Value = Convert.ToString( nValue );
			xmlAttributes.Append( attribute );
		}

		/// <summary>Sets an attribute of type double.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="fValue">The value of the attribute.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object</param>
		/// <param name="document">The document that is being serialized when this method is called.</param>
		public void SetDoubleAttribute ( String sName, double fValue, XmlAttributeCollection xmlAttributes,
			XmlDocument document )
		{
			XmlAttribute attribute = ( XmlAttribute )document.CreateNode( XmlNodeType.Attribute, sName, string.Empty );
			// Convert.ToString formats with the current culture, and GetDoubleAttribute parses
			// with the current culture too, so a saved value round-trips only when both run under
			// matching cultures.
			attribute.Value = Convert.ToString( fValue );
			xmlAttributes.Append( attribute );
		}

		/// <summary>Sets an attribute of type bool.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="bValue">The value of the attribute.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object</param>
		/// <param name="document">The document that is being serialized when this method is called.</param>
		public void SetBoolAttribute ( String sName, bool bValue, XmlAttributeCollection xmlAttributes,
			XmlDocument document )
		{
			XmlAttribute attribute = ( XmlAttribute )document.CreateNode( XmlNodeType.Attribute, sName, string.Empty );
			// Convert.ToString writes "True" or "False", and Convert.ToBoolean accepts either case
			// on load.
			attribute.Value = Convert.ToString( bValue );
			xmlAttributes.Append( attribute );
		}

		/// <summary>Gets an attribute of type TimeSpan.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="defaultValue">The default value to set the property to if the attribute of the
		/// property does not exist.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object from</param>
		/// <returns>Returns the value of the attribute.</returns>
		public TimeSpan GetTimeSpanAttribute ( String sName, TimeSpan defaultValue, XmlAttributeCollection xmlAttributes )
		{
			try
			{
				// GetNamedItem returns null for a missing attribute, so the Value access throws
				// and the catch returns the default. A value TimeSpan.Parse rejects also falls
				// back to the default.
				String sValue = xmlAttributes.GetNamedItem( sName ).Value;
				return TimeSpan.Parse( sValue );
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>Gets an attribute of type String.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="defaultValue">The default value to set the property to if the attribute of the
		/// property does not exist.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object from</param>
		/// <returns>Returns the value of the attribute.</returns>
		public String GetStringAttribute ( String sName, String defaultValue, XmlAttributeCollection xmlAttributes )
		{
			try
			{
				// An attribute that is present but empty returns the empty string, not the
				// default.
				String sValue = xmlAttributes.GetNamedItem( sName ).Value;
				return sValue;
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>Gets an attribute of type double.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="defaultValue">The default value to set the property to if the attribute of the
		/// property does not exist.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object from</param>
		/// <returns>Returns the value of the attribute.</returns>
		public double GetDoubleAttribute ( String sName, double defaultValue, XmlAttributeCollection xmlAttributes )
		{
			try
			{
				String sValue = xmlAttributes.GetNamedItem( sName ).Value;
				return Convert.ToDouble( sValue );
			}
			catch
			{
				return defaultValue;
			}

		}

		/// <summary>Gets an attribute of type int.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="defaultValue">The default value to set the property to if the attribute of the
		/// property does not exist.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object from</param>
		/// <returns>Returns the value of the attribute.</returns>
		public int GetIntAttribute ( String sName, int defaultValue, XmlAttributeCollection xmlAttributes )
		{
			try
			{
				String sValue = xmlAttributes.GetNamedItem( sName ).Value;
				// Values that are not whole numbers or fall outside the int range also return the
				// default.
				return Convert.ToInt32( sValue );
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>Gets an attribute of type bool.  This method is used within your own
		/// <see cref="Xceed.Chart.Server.Response"/> classes when their Serialize methods are called.</summary>
		/// <param name="sName">The name of the attribute.</param>
		/// <param name="defaultValue">The default value to set the property to if the attribute of the
		/// property does not exist.</param>
		/// <param name="xmlAttributes">Attributes collection of the node to serialize this object from</param>
		/// <returns>Returns the value of the attribute.</returns>
		public bool GetBoolAttribute ( String sName, bool defaultValue, XmlAttributeCollection xmlAttributes )
		{
			try
			{
				String sValue = xmlAttributes.GetNamedItem( sName ).Value;
				return Convert.ToBoolean( sValue );
			}
			catch
			{
				return defaultValue;
			}
		}
		#endregion
	}

	/// <summary>The Response class is the base class to all Responses.  Each Response represents one type
	/// of output from the ChartServerControl.  The currently supported responses are the
	/// <see cref="Xceed.Chart.Server.ImageResponse"/>, the <see cref="Xceed.Chart.Server.HTMLImageMap"/>, and
	/// the <see cref="Xceed.Chart.Server.HTMLImageMapPostback"/> classes.
	/// <P>This class is serializable to an XML document</P>
	/// <P>All Response types inherit from the <see cref="Xceed.Chart.Server.Response"/> class.</P>
	/// </summary>
	/// <seealso cref="Xceed.Chart.Server.ImageResponse"> </seealso>
	/// <seealso cref="Xceed.Chart.Server.HTMLImageMap"> </seealso>
	/// <seealso cref="Xceed.Chart.Server.HTMLImageMapPostback"> </seealso>
	/// <seealso cref="Xceed.Chart.Server.XmlSupport"> </seealso>
	/// <seealso cref="Xceed.Chart.Server.ChartServerControl"> </seealso>
	public class Response : XmlSupport,ICloneable
	{
		#region Private class members

		/// <summary>Chart that this response corresponds to</summary>
		protected ChartServerControl m_Chart;


		/// <summary>What should our image be like</summary>
		protected ImageDescription m_ImageDescription;

		#endregion

		#region Constructors

		/// <summary>Class constructor, should not be called directly since this is a base
		/// class</summary>
		/// <param name="nImageType">Type of image this response object should output.</param>
		public Response ( ImageType nImageType )
		{
			// The description exists from construction on, so ImageDescription is not null unless
			// the setter assigns null.
			CreateImageDescription( nImageType );
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter accepts any description, including null, while Clone, GenerateFile and
		/// GenerateImage dereference it.
		/// </summary>
		public ImageDescription ImageDescription
		{
			get
			{
				return m_ImageDescription;
			}
			set
			{
				m_ImageDescription = value;
			}
		}

		#endregion

		/// <summary>Returns the type of response that this class corresponds to.  Returns
		/// NResponseType.Image by default.</summary>
		public virtual NResponseType GetResponseType ()
		{
			// Derived responses override this to report their own type.
			return NResponseType.Image;
		}

		/// <summary>This method overrides the default ICloneable.Clone method and performs a deep-copy clone.</summary>
		/// <returns>An object that is a clone of this Responses object.</returns>
		public Object Clone ()
		{
			// MemberwiseClone copies m_Chart by reference, so the clone and the original share the
			// chart. Only the image description is duplicated, so the clone's format settings can
			// change independently. The next line throws if ImageDescription was set to null.
			Response clone = ( Response ) base.MemberwiseClone();
			clone.m_ImageDescription = (ImageDescription) m_ImageDescription.Clone();
			return clone;
		}

		#region Method used internally by Xceed Chart for .NET only

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool RequiresSavedFile ()
		{
			return true;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void GenerateFile ( ChartServerControl Chart, Size szDimensions )
		{
			// The chart is rendered at 32 bits per pixel with alpha; the conversion to the chosen
			// format happens in StreamImage.
			Bitmap bitmap = new Bitmap( szDimensions.Width, szDimensions.Height,
				PixelFormat.Format32bppArgb );

			Chart.ChartControlScene.RenderToBitmapAndLeaveSurface( bitmap );
			// The MIME type comes from the same description that encodes the bytes, so the header
			// matches the format sent.
			HttpContext.Current.Response.ContentType = m_ImageDescription.GetMimeType();

			MemoryStream ms = new MemoryStream();
			m_ImageDescription.StreamImage( bitmap, ms );

			// GetBuffer returns the stream's whole internal buffer, which is usually longer than
			// the data written, so only ms.Length bytes are sent. The cast assumes the encoded
			// image is under 2 GB.
			HttpContext.Current.Response.OutputStream.Write( ms.GetBuffer(), 0,
				( int ) ms.Length );
			ms.Close();

			// The bitmap holds unmanaged GDI+ memory, so it is disposed as soon as the bytes are
			// sent rather than left to the finalizer.
			bitmap.Dispose();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void GenerateFileAndHtml ( ChartServerControl Chart, String sFileName, Size szDimensions,
			HtmlTextWriter output )
		{
			GenerateImage( Chart, sFileName, szDimensions );
			Image image = GetTempImageControl( Chart, sFileName );

			// The image is a child of the chart only while it renders, then removed so the chart's
			// control collection is left as it was. RemoveAt(0) relies on the image still being
			// first.
			Chart.Controls.AddAt( 0, image );
			image.RenderControl( output );
			Chart.Controls.RemoveAt( 0 );
			image.Dispose();
		}

		protected Image GetTempImageControl ( ChartServerControl Chart, String sFileName )
		{
			Image image = new Image();
			// CopyBaseAttributes copies the access key, enabled state, tooltip, tab index and
			// custom attributes; the style properties are then copied one by one.
			image.CopyBaseAttributes( Chart );
			image.AlternateText = Chart.AlternateText;
			image.BorderColor = Chart.BorderColor;
			image.BorderStyle = Chart.BorderStyle;
			image.BorderWidth = Chart.BorderWidth;
			image.CssClass = Chart.CssClass;
			image.TabIndex = Chart.TabIndex;
			image.ToolTip = Chart.ToolTip;
			image.Visible = Chart.Visible;
			// The URL uses the same name and extension as the file GenerateImage saved, so the tag
			// points at that file.
			image.ImageUrl = Chart.GetServerPath( sFileName + m_ImageDescription.GetExtension() );
			return image;
		}

		/// <summary>This method serializes this class to and from an XML document.  It is used internally to
		/// the chart framework, and you should not use this method in your code.  </summary>
		/// <param name="document">The XML document that you would like to serialize this
		/// class to or from.</param>
		/// <param name="section">The XML element that you would like to serialize this class to
		/// or from.</param>
		/// <param name="bSave">If True, this class is serialized to the <B>document</B> document.
		/// If false, this class is serialized from the <B>document</B> document.</param>
		/// <overload>Serialize(XmlDocument, XmlNode, bool)</overload>
		/// <remarks><P>This method is used internally to
		/// the chart framework, and you should not use this method in your code.</P></remarks>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Serialize ( XmlDocument document, XmlNode section, bool bSave )
		{
			XmlAttributeCollection attributes = section.Attributes;

			if( bSave )
			{
				SetStringAttribute( "imageType", StringFromImageType( m_ImageDescription.GetImageType() ), attributes, document );
			}
			else
			{
				String sType = GetStringAttribute( "imageType", "PNG", attributes );
				// The description is rebuilt from the stored type before it loads its own
				// settings, so they are read into an object of the matching format. A missing or
				// unknown type gives PNG.
				this.CreateImageDescription( ImageTypeFromString( sType ) );
			}

			ImageDescription.Serialize( document, section, bSave );
		}
		#endregion

		#region Protected methods
		/// <summary>This method returns a string corresponding to a specified
		/// ImageType.  This string can be used to serialize an ImageType to an XML
		/// document, and can be used to save and load the value using the XML
		/// document</summary>
		/// <param name="nType">Image type to retrieve a string for.  This can be ImageType.BMP,
		/// ImageType.JPEG, ImageType.PNG, ImageType.GIF or ImageType.TIFF</param>
		/// <returns>A string corresponding to the image type</returns>
		/// <see cref="Response.ImageTypeFromString"> </see>
		protected string StringFromImageType ( ImageType nType )
		{
			switch( nType )
			{
				case ImageType.BMP:
					return "BMP";
				case ImageType.JPEG:
					// JPEG is stored as "JPG", not as the enum name. This table and
					// ImageTypeFromString must stay mirrored, or saved settings load as another
					// type.
					return "JPG";
				case ImageType.PNG:
					return "PNG";
				case ImageType.GIF:
					return "GIF";
				case ImageType.TIFF:
					return "TIFF";
				default:
					return "PNG";
			}
		}
		/// <summary>Returns an ImageType corresponding to a specified string.  This
		/// is the inversion function of StringFromImageType, and similarly is used to
		/// save and retrieve an ImageType to and from an XML document.</summary>
		/// <param name="sString">String to retrieve an ImageType for.  This string can be one of 
		/// "BMP", "JPG", "PNG", "GIF" or "TIFF"</param>
		/// <returns>An ImageType corresponding to the string passed in</returns>
		protected ImageType ImageTypeFromString ( string sString )
		{
			// Matching is case-sensitive, so "jpg" or "JPEG" are not recognised and yield PNG.
			switch( sString )
			{
				case "BMP":
					return ImageType.BMP;
				case "JPG":
					return ImageType.JPEG;
				case "PNG":
					return ImageType.PNG;
				case "GIF":
					return ImageType.GIF;
				case "TIFF":
					return ImageType.TIFF;
				default:
					return ImageType.PNG;
			}
		}


		/// <summary>Creates an internal ImageDescription object based on the image type
		/// passed in.  This allows ImageResponse to be independent on the type of output
		/// image
		/// </summary>
		/// <param name="imageType">Type of image to create a description for</param>
		protected void CreateImageDescription ( ImageType imageType )
		{
			switch( imageType )
			{
				case ImageType.BMP:
					this.m_ImageDescription = new BitmapDescription();
					break;

				case ImageType.JPEG:
					this.m_ImageDescription = new JPEGDescription();
					break;

				case ImageType.GIF:
					this.m_ImageDescription = new GIFDescription();
					break;

				case ImageType.TIFF:
					this.m_ImageDescription = new TIFFDescription();
					break;

				// Any value not listed, including undefined enum values, gets a PNG description,
				// so m_ImageDescription is never left null here.
				case ImageType.PNG:
				default:
					this.m_ImageDescription = new PNGDescription();
					break;
			}
		}

		#endregion

		#region Methods used internally by Xceed Chart for .NET only
		/// <summary>This method returns a Response object corresponding to a 
		/// specified response type</summary>
		/// <param name="sType">The response type, which can be either "Image", 
		/// "HTMLImageMap", or "HTMLImageMapPostback"</param>
		/// <returns>The response object corresponding to the specified response type</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static Response CreateFromType ( string sType )
		{
			// Unknown names return null, so callers must check the result before use.
			switch( sType )
			{
				case "Image":
					return new ImageResponse();
				case "HTMLImageMap":
					return new HTMLImageMap();
				case "HTMLImageMapPostback":
					return new HTMLImageMapPostback();
				default:
					return null;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		internal static String StringFromResponseType ( NResponseType type )
		{
			switch( type )
			{
				case NResponseType.Image:
					return "Image";
				case NResponseType.HTMLImageMap:
					return "HTMLImageMap";
				case NResponseType.HTMLImageMapPostback:
					return "HTMLImageMapPostback";
				// Unknown response types are written as "Image".
				default:
					return "Image";
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		internal string GenerateImage ( ChartServerControl Chart, String sFileName, Size szDimensions )
		{
			// The path is the temp directory, the directory separator, the file name and the format's
			// extension, matching the URL built in GetTempImageControl. For example, "C:\Temp" and
			// "chart1" with extension ".png" give "C:\Temp\chart1.png".
			StringBuilder fileName = new StringBuilder();
			fileName.Append( Chart.GetPhysicalTempDirectory() );
			fileName.Append( Path.DirectorySeparatorChar );
			fileName.Append( sFileName );
			fileName.Append( m_ImageDescription.GetExtension() );
			String sPath = fileName.ToString();

			// Size.IsEmpty is true only for 0 x 0. In that case nothing is rendered or saved, but
			// the path is still returned. A zero in just one dimension reaches the Bitmap
			// constructor, which rejects it.
			if( !szDimensions.IsEmpty )
			{
				Bitmap bitmap = new Bitmap( szDimensions.Width, szDimensions.Height,
					PixelFormat.Format32bppArgb );

				Chart.ChartControlScene.RenderToBitmapAndLeaveSurface( bitmap );
				this.m_ImageDescription.SaveImage( bitmap, sPath );

				bitmap.Dispose();
			}
			return sPath;
		}

		#endregion
	}
}
