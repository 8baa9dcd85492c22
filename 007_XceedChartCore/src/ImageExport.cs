using System;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	#region ImageExport class(public)
	[ClassInterface( ClassInterfaceType.AutoDual ) ]
	[Editor( typeof( NImageExportTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public class ImageExport
	{
		internal	ChartControlBase	m_BaseControl;

		public ImageExport( ChartControlBase baseControl )
		{
			m_BaseControl = baseControl;
		}

		/// <summary>
		/// Looks up an installed GDI+ encoder by exact MIME type match, such as "image/jpeg".
		/// Returns null when no encoder has that type.
		/// </summary>
		protected ImageCodecInfo GetImageCodecInfo( string sMimeType )
		{
			ImageCodecInfo	info;
			
			ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders ();

			for ( int i = 0; i < encoders.Length; i++ )
			{
				info = encoders[i];

				if ( info.MimeType == sMimeType )
					return info;
			}

			return null;
		}

		/// <summary>
		/// Transfers the chart into the Windows clipboard using the same dimensions as the control on screen.
		/// </summary>
		public void CopyToClipboard( PixelFormat pixelFormat, bool grayscale )
		{
			Size dimensions = m_BaseControl.ChartControlScene.RenderSurface.SurfaceDimensions;
			CopyToClipboard( dimensions, pixelFormat, grayscale );
		}

		/// <summary>
		/// Transfers the chart into the Windows clipboard using the given screen dimensions.
		/// </summary>
		public void CopyToClipboard( Size dimensions, PixelFormat pixelFormat, bool grayscale )
		{
			// The bitmap is created at the requested size and pixel format, so a zero or negative
			// dimension makes the Bitmap constructor throw before anything is rendered.
			Bitmap	bitmap = new Bitmap( dimensions.Width, dimensions.Height, pixelFormat );

			if ( grayscale )
				RenderToBitmapGrayScale( bitmap );
			else
				RenderToBitmap( bitmap );

			// Passing true asks the clipboard to keep the data after the application exits, so the
			// bitmap can be disposed right after this call.
			Clipboard.SetDataObject( bitmap, true );

			bitmap.Dispose();
		}
		/// <summary>
		/// Transfers the chart into an image file using the same dimensions as the control on screen.
		/// </summary>
		public void SaveToImageFile( string fileName, PixelFormat pixelFormat, System.Drawing.Imaging.ImageFormat imageFormat, int quality, bool grayscale )
		{
			Size	dimensions = m_BaseControl.ChartControlScene.RenderSurface.SurfaceDimensions;

			SaveToImageFile( fileName, dimensions, pixelFormat, imageFormat, quality, grayscale );
		}

		/// <summary>
		/// Transfers the chart into an image file using the given screen dimensions.
		/// </summary>
		public void SaveToImageFile( 
			string fileName, 
			Size dimensions, 
			PixelFormat pixelFormat, 
			System.Drawing.Imaging.ImageFormat imageFormat, 
			int quality,
			bool grayscale )
		{
			Bitmap	bitmap = new Bitmap( dimensions.Width, dimensions.Height, pixelFormat );

			if ( grayscale )
				RenderToBitmapGrayScale( bitmap );
			else
				RenderToBitmap( bitmap );

			// Only JPEG takes the quality setting. Every other format is saved with default
			// encoder settings, and the quality argument is ignored.
			if ( imageFormat.Equals( ImageFormat.Jpeg ) )
			{
				EncoderParameters encoderParams = new EncoderParameters( 1 );
				// The quality is passed to the encoder as a long. GDI+ expects it on a 0 to 100
				// scale.
				EncoderParameter encoderParam = new EncoderParameter( Encoder.Quality, (long) quality );
				encoderParams.Param[0] = encoderParam;
				bitmap.Save( fileName, GetImageCodecInfo( "image/jpeg" ), encoderParams );
			}
			else
			{
				bitmap.Save( fileName, imageFormat );
			}

			bitmap.Dispose();
		}

		/// <summary>
		/// Display the image export options to the user.
		/// </summary>
		public void ShowDialog()
		{
			NImageExportDialog	form;

			form = new NImageExportDialog( this, m_BaseControl );
			form.ShowDialog();
		}

		/// <summary>
		/// Copy the the contents of the scene into a Bitmap.
		/// Parts of the chart that would fall outside the scene order will be clipped.
		/// Background and UserDraw callbacks will be triggered.
		/// </summary>
		public void RenderToBitmap( Bitmap bitmap )
		{
			// Rendering into the bitmap takes over the scene's surface, so the control is
			// refreshed afterwards to redraw it on screen.
			m_BaseControl.m_ChartControlScene.RenderToBitmap( bitmap );
			m_BaseControl.Refresh();
		}

		/// <summary>
		/// Copy the the contents of the scene into a Bitmap with conversion to grayscale.
		/// Parts of the chart that would fall outside the scene order will be clipped.
		/// Background and UserDraw callbacks will be triggered.
		/// </summary>
		public void RenderToBitmapGrayScale( Bitmap bitmap )
		{
			m_BaseControl.m_ChartControlScene.RenderToGrayBitmap( bitmap );
			m_BaseControl.Refresh();
		}

		/// <summary>
		/// Copy the the contents of the scene into an HBITMAP.
		/// Parts of the chart that would fall outside the scene order will be clipped.
		/// Background and UserDraw callbacks will be triggered.
		/// </summary>
		public void RenderToHBitmap( Int32 nWidth, Int32 nHeight, Int32 nBitsPerPixel, ref Int32 hBitmap )
		{
			// The handle is set to 1 before validation, so a caller that catches the exception
			// still sees a nonzero value rather than its own input.
			hBitmap = 1;

			// Only these depths map to a GDI+ pixel format below. Any other value is rejected
			// here, so the default branch of the switch is never reached.
			if ( nBitsPerPixel != 8 && nBitsPerPixel != 16 && nBitsPerPixel != 24 && nBitsPerPixel != 32 && nBitsPerPixel != 48 )
				throw new ArgumentException( "Valid values are 8, 16, 24, 32 and 48", "nBitsPerPixel" );


			PixelFormat pixFormat = PixelFormat.Format24bppRgb;
			switch ( nBitsPerPixel )
			{
				case 8:
					pixFormat = PixelFormat.Format8bppIndexed;
					break;
				case 16:
					pixFormat = PixelFormat.Format16bppRgb565;
					break;
				case 24:
					pixFormat = PixelFormat.Format24bppRgb;
					break;
				case 32:
					pixFormat = PixelFormat.Format32bppRgb;
					break;
				case 48:
					pixFormat = PixelFormat.Format48bppRgb;
					break;
				default:
					System.Diagnostics.Debug.Assert( false, "New bpp format?" );
					break;
			}

			Bitmap dib = new Bitmap( nWidth, nHeight, pixFormat );
			
			m_BaseControl.m_ChartControlScene.RenderToBitmapAndLeaveSurface( dib );
			// GetHbitmap creates a separate GDI bitmap that survives disposing the managed one.
			// The caller owns the returned handle. The pointer is narrowed to 32 bits.
			hBitmap = dib.GetHbitmap().ToInt32();
			dib.Dispose();

			m_BaseControl.Refresh();
			// Forces a collection after creating a large temporary bitmap.
			System.GC.Collect();
		}

	
	}
	#endregion



}
