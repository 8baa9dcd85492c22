/*
 * Describes the PNG output format for chart images: its MIME type, the ".png" extension and the
 * PNG enum value, while encoding and the remaining settings are left to ImageDescription.
 */
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Xml;

namespace Xceed.Chart.Server
{
	public sealed class PNGDescription : ImageDescription
	{
		public PNGDescription()
		{
		}

		public override string GetMimeType()
		{
			return "image/png";
		}

		public override string GetExtension()
		{
			return ".png";
		}

		public override ImageType GetImageType()
		{
			return ImageType.PNG;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Serialize(XmlDocument	document, XmlNode	section, bool bSave)
		{
			XmlAttributeCollection attributes = section.Attributes;
			// Only saving writes a format tag; loading reads nothing of its own before the base
			// class runs.
			if(bSave == true)
			{
				SetStringAttribute("imageType", "PNG", attributes, document);
			}

			base.Serialize(document, section, bSave);
		}
	}
}
