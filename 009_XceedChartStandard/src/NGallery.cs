/*
 * Keeps a list of gallery items, each persisted as one string value under a registry key named
 * after the gallery beneath HKEY_LOCAL_MACHINE. The constructor loads the list at once. Reading
 * replaces the list's contents, and writing deletes every old value before storing items as Item0,
 * Item1 and so on. Subclasses supply the item type through CreateNewGalleryItem.
 */
using System;

namespace Xceed.Chart.Standard
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
	internal class NGallery : System.Collections.ArrayList
	{

		protected string					m_sGalleryName;



		public NGallery( String sGalleryName )
		{
			m_sGalleryName = sGalleryName;
			// This virtual call reaches a subclass's CreateNewGalleryItem before that subclass's
			// constructor body has run.
			ReadFromRegistry();
		}

		////////////////////////////////////////////////////////////////////////
		/// <summary>Discards the current contents of the GalleryItems
		/// collection, and re-populates it from the stored gallery.
		/// Does nothing if there is no stored gallery.</summary>
		////////////////////////////////////////////////////////////////////////
		public void ReadFromRegistry()
		{
			Microsoft.Win32.RegistryKey myRegKey = null;
			GalleryItem item;
			System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();

			try
			{
				myRegKey = GetGalleryRegistryKey(false);
				if (myRegKey != null)
				{
					string [] asNames = myRegKey.GetValueNames();
					// The list is cleared only when the key exists, and a value whose string fails
					// to load is skipped.
					Clear();
					for (int i = 0; i < asNames.GetLength(0); i++)
					{
						item = CreateNewGalleryItem();
						if (item.LoadFromRegistryString((string) myRegKey.GetValue(asNames[i])))
						{
							Add(item);
						}
					}
				}
			}
			finally
			{
				if (myRegKey != null)
					myRegKey.Close();
			}
		}

		public void WriteToRegistry()
		{
			Microsoft.Win32.RegistryKey myRegKey = null;
			GalleryItem item;
			System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();

			try
			{
				// CreateSubKey creates the key if it is missing, so myRegKey is not null here.
				myRegKey = GetGalleryRegistryKey(true);

				// Delete the old gallery entries
				string [] asNames = myRegKey.GetValueNames();
				for (int i = 0; i < asNames.GetLength(0); i++)
				{
					myRegKey.DeleteValue(asNames[i]);
				}

				// Write the new gallery items as value of the key
				for (int i = 0; i < Count; i++)
				{
					item = (GalleryItem) this[i];
					sbTemp.Append("Item");
					sbTemp.AppendFormat("{0}", i);
					myRegKey.SetValue(sbTemp.ToString(), item.SaveToRegistryString());
                    // The builder is emptied after each item so the second name is Item1 rather
                    // than Item0Item1.
                    sbTemp.Remove(0, sbTemp.Length);
				}
			}
			finally
			{
				if (myRegKey != null)
					myRegKey.Close();
			}
		}


		public GalleryItem FindItemByAlias(string alias)
		{
			GalleryItem item;

			for ( int i = 0; i < Count; i++ )
			{
				item = (GalleryItem) this[i];
				// Returns the first item whose alias matches exactly, which is a case-sensitive
				// comparison, or null if none matches.
				if ( item.Alias == alias ) 
					return item;
			}

			return null;
		}


		protected Microsoft.Win32.RegistryKey GetGalleryRegistryKey(bool bWriteable)
		{
			Microsoft.Win32.RegistryKey basekey;
			// Open the LOCAL_MACHINE key.
			basekey = Microsoft.Win32.Registry.LocalMachine;
			// A read-only open returns null when the key does not exist, which ReadFromRegistry
			// treats as having no stored gallery.
			if (!bWriteable)
				return basekey.OpenSubKey("Software\\Xceed Software\\Xceed Chart for .NET\\" + m_sGalleryName, false);
			return basekey.CreateSubKey("Software\\Xceed Software\\Xceed Chart for .NET\\" + m_sGalleryName);
		}


		///////////////////////////////////////////////
		// virtual functions
		///////////////////////////////////////////////
		protected virtual GalleryItem CreateNewGalleryItem()
		{
			// The base version asserts and returns null, so every subclass must override it.
			System.Diagnostics.Debug.Assert(false);
			return null;
		}
	}
}
