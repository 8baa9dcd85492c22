/*
 * Describes the JPEG output format for chart images: its MIME type, extension and enum value, and
 * how to save a bitmap to a file or a stream with a quality setting. Both save paths get the codec
 * from the base class, build a one-entry parameter set from Quality, encode the bitmap, then
 * dispose the parameters. Serialize writes the quality to an XML attribute and reads it back.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Xceed.Chart.Server
{
	public class JPEGDescription : ImageDescription
	{
		public JPEGDescription()
		{
			// Starts at the top of the encoder's 0 to 100 quality scale.
			m_nQuality = 100;
		}

		public int Quality
		{
			get{ return m_nQuality;}
			// The value is stored as given, with no range check, and reaches the encoder only when
			// an image is saved.
			set{ m_nQuality = value;}
		}

		public override string GetMimeType()
		{
			return "image/jpeg";
		}

		public override string GetExtension()
		{
			return ".jpg";
		}

		public override ImageType GetImageType()
		{
			return ImageType.JPEG;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void SaveImage(Bitmap bitmap, string sFullFileName)
		{
			ImageCodecInfo	imageCodecInfo = GetImageCodecInfo();
			EncoderParameters encoderParameters = GetEncoderParameters(imageCodecInfo);
			
			bitmap.Save(sFullFileName, imageCodecInfo, encoderParameters);
			
			if(encoderParameters != null)
				encoderParameters.Dispose();
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void StreamImage(Bitmap bitmap, Stream outputStream)
		{
			ImageCodecInfo	imageCodecInfo = GetImageCodecInfo();
			EncoderParameters encoderParameters = GetEncoderParameters(imageCodecInfo);
			
			bitmap.Save(outputStream, imageCodecInfo, encoderParameters);
			
			if(encoderParameters != null)
				encoderParameters.Dispose();
		}

		/// <summary>
		/// The codec argument is not read; the set always holds exactly one Quality entry, cast to
		/// long because the encoder expects that type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override EncoderParameters GetEncoderParameters(ImageCodecInfo imageCodecInfo)
		{
			EncoderParameter		qualityEncoderParameter;
			EncoderParameters	encoderParameters = new EncoderParameters(1);
			
			qualityEncoderParameter	= new EncoderParameter(Encoder.Quality, (long)m_nQuality);
			encoderParameters.Param[0] = qualityEncoderParameter;
			
			return encoderParameters;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Serialize(XmlDocument	document, XmlNode	section, bool bSave)
		{
			XmlAttributeCollection attributes = section.Attributes;
			if(bSave == true)
			{
				SetStringAttribute("imageType", "JPG", attributes, document);
				SetIntAttribute("quality", m_nQuality, attributes, document);
			}
			else
			{
				// A missing quality attribute falls back to 100, the same value a new instance
				// starts with.
				m_nQuality = GetIntAttribute("quality", 100, attributes);
			}

			base.Serialize(document, section, bSave);
		}

		protected int			m_nQuality;
	}
}
