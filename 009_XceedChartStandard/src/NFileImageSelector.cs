using System;
using System.ComponentModel;
using System.Drawing;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Previews of image files: the images of the registry gallery and those added since.
	/// StoreGallery writes the panels marked StoreInGallery back to the gallery.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NFileImageSelector : NImageSelector
	{
		#region Constructor

		public NFileImageSelector()
			: base(new Size(60, 60), new Size(2, 2), LayoutStrategy.lsHorizontalOverflow)
		{
			NImageGallery gallery = new NImageGallery();

			foreach(NImageGalleryItem item in gallery)
			{
				m_arrPanels.Add(new NImagePanel(this, 4, item.FileName, item.Alias, true));
			}
			RearrangePanels();
		}

		#endregion

		#region Properties

		/// <summary>
		/// File of the selected panel, or an empty string. Setting selects the panel of that file,
		/// adding one when there is none; an empty name selects nothing.
		/// </summary>
		public string SelectedImageFile
		{
			get
			{
				NImagePanel panel = (NImagePanel)SelectedPanel;
				return (panel == null) ? string.Empty : panel.FileName;
			}
			set
			{
				if(value == null || value.Length == 0)
				{
					SelectedPanelIndex = -1;
					return;
				}

				for(int i = 0; i < m_arrPanels.Count; i++)
				{
					if(string.Compare(((NImagePanel)m_arrPanels[i]).FileName, value, true) == 0)
					{
						SelectedPanelIndex = i;
						return;
					}
				}

				AddPanel(new NImagePanel(this, 4, value, string.Empty, false));
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Replaces the registry gallery by the panels marked StoreInGallery.
		/// </summary>
		public void StoreGallery()
		{
			NImageGallery gallery = new NImageGallery();

			gallery.Clear();
			foreach(NImagePanel panel in m_arrPanels)
			{
				if(panel.StoreInGallery)
				{
					NImageGalleryItem item = new NImageGalleryItem();
					item.FileName = panel.FileName;
					item.Alias = panel.Alias;
					gallery.Add(item);
				}
			}
			gallery.WriteToRegistry();
		}

		#endregion

		#region Image gallery

		/// <summary>
		/// Registry gallery of image files.
		/// </summary>
		private class NImageGallery : NGallery
		{
			public NImageGallery() : base("ImageGallery")
			{
			}

			protected override GalleryItem CreateNewGalleryItem()
			{
				return new NImageGalleryItem();
			}
		}

		/// <summary>
		/// An image file of the gallery; its registry string is the file name, '|' and the alias.
		/// </summary>
		private class NImageGalleryItem : GalleryItem
		{
			public override bool LoadFromRegistryString(string sValue)
			{
				int nBar = (sValue == null) ? -1 : sValue.IndexOf('|');
				if(nBar <= 0)
					return false;

				FileName = sValue.Substring(0, nBar);
				Alias = sValue.Substring(nBar + 1);
				return true;
			}

			public override string SaveToRegistryString()
			{
				return FileName + "|" + base.SaveToRegistryString();
			}

			public string FileName;
		}

		#endregion
	}
}
