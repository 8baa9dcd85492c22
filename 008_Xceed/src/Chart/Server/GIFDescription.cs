/*
 * Describes the GIF output format through its MIME type, file extension and ImageType. When
 * saving, Serialize adds imageType="GIF" before the base class handles the rest of the section,
 * and Clone returns a shallow copy.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.ComponentModel;

namespace Xceed.Chart.Server
{
  public sealed class GIFDescription : ImageDescription, ICloneable
  {
    public GIFDescription()
      : base()
    {
    }

    public override string GetMimeType()
    {
      return "image/gif"; 
    }

    public override string GetExtension()
    {
      return ".gif";
    }

    public override ImageType GetImageType()
    {
      return ImageType.GIF;
    }

    public object Clone()
    {
      return this.MemberwiseClone();
    }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public override void Serialize( XmlDocument document, 
                                    XmlNode section, 
                                    bool bSave )
    {
      XmlAttributeCollection Attributes = section.Attributes;

      if( bSave )
      {                        
        this.SetStringAttribute( "imageType", "GIF", Attributes, document );
      }

      base.Serialize( document, section, bSave );
    }
  }
}
