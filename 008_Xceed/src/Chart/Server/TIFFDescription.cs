/*
 * Describes the TIFF output format for chart images: its MIME type, the ".tif" extension and the
 * TIFF enum value, while encoding and the remaining settings are left to ImageDescription.
 */
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Xml;

namespace Xceed.Chart.Server
{
	public sealed class TIFFDescription : ImageDescription
	{
		public TIFFDescription()
		{
		}

		public override string GetMimeType()
		{
			return "image/tiff";
		}

		public override string GetExtension()
		{
			return ".tif";
		}

		public override ImageType GetImageType()
		{
			return ImageType.TIFF;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Serialize(XmlDocument	document, XmlNode	section, bool bSave)
		{
			XmlAttributeCollection attributes = section.Attributes;
			// Only saving writes a format tag; loading reads nothing of its own before the base
			// class runs.
			if(bSave == true)
			{
				SetStringAttribute("imageType", "TIFF", attributes, document);
			}

			base.Serialize(document, section, bSave);
		}
	}
}
