using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Cell previewing an image file, stretched over the cell; a file that cannot be read shows a
	/// crossed box. Alias and StoreInGallery go with it into the image gallery.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NImagePanel : NBitmapPanel
	{
		#region Constructor

		public NImagePanel(NImageSelector imageSelector, int nDistanceFromBorder, string sFileName, string sAlias, bool bStoreInGallery)
			: base(imageSelector, nDistanceFromBorder)
		{
			FileName = sFileName;
			Alias = sAlias;
			StoreInGallery = bStoreInGallery;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Draws the file into a bitmap of the cell's size; the file is closed again at once.
		/// </summary>
		protected override void OnRequestBitmap(Size szBitmapSize)
		{
			ClearBitmap();
			m_Bitmap = new Bitmap(Math.Max(1, szBitmapSize.Width), Math.Max(1, szBitmapSize.Height));

			using(Graphics graphics = Graphics.FromImage(m_Bitmap))
			{
				Rectangle rect = new Rectangle(0, 0, m_Bitmap.Width, m_Bitmap.Height);

				try
				{
					using(Image image = Image.FromFile(FileName))
					{
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						graphics.DrawImage(image, rect);
					}
				}
				catch(Exception)
				{
					graphics.Clear(Color.White);
					graphics.DrawLine(Pens.Red, 0, 0, rect.Width - 1, rect.Height - 1);
					graphics.DrawLine(Pens.Red, 0, rect.Height - 1, rect.Width - 1, 0);
				}
			}
		}

		#endregion

		#region Fields

		public string FileName;
		public string Alias;
		public bool StoreInGallery;

		#endregion
	}
}
