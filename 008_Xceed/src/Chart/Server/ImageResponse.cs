/*
 * A response that outputs a bare chart image and starts with ImageType.PNG. SendImageToBrowser is
 * false by default and is persisted as sendImageToBrowser. It decides RequiresSavedFile: the image
 * needs a saved file only when it is not sent straight to the browser.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.ComponentModel;

namespace Xceed.Chart.Server
{
  public class ImageResponse : Response, ICloneable
  {
    protected bool m_bSendImageToBrowser;

    public ImageResponse()
      : base( ImageType.PNG )
    {
      m_bSendImageToBrowser = false;
    }

    public bool SendImageToBrowser
    {
      get
      {
        return m_bSendImageToBrowser;
      }

      set
      {
        m_bSendImageToBrowser = value;
      }
    }

    /// <summary>
    /// Shallow copy that gets its own clone of the image description, so the copy's format can
    /// change independently.
    /// </summary>
    public object Clone()
    {
      ImageResponse Clone = (ImageResponse)this.MemberwiseClone();

      Clone.m_ImageDescription = (ImageDescription)m_ImageDescription.Clone();

      return Clone;
    }

    public override NResponseType GetResponseType()
    {
      return NResponseType.Image;
    }

    public override bool RequiresSavedFile()
    {
      return ( m_bSendImageToBrowser == false );
    }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public override void Serialize( XmlDocument document, 
                                    XmlNode section, 
                                    bool bSave )
    {
      XmlAttributeCollection Attributes = section.Attributes;

      if( bSave )
      {
        this.SetStringAttribute( "type", Response.StringFromResponseType( this.GetResponseType() ), Attributes, document );
        this.SetBoolAttribute( "sendImageToBrowser", m_bSendImageToBrowser, Attributes, document );
      }
      else
      {
        // A missing attribute loads as false, the same as the constructor default, so a saved file
        // is then required.
        m_bSendImageToBrowser = this.GetBoolAttribute( "sendImageToBrowser", false, Attributes );
      }

      base.Serialize( document, section, bSave );
    }
  }
}
