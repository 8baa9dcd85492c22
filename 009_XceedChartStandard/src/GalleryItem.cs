using System.ComponentModel;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// One preset of an NGallery, kept as one registry string. The base item holds only its
	/// Alias; subclasses add their data to the string.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class GalleryItem
	{
		#region Constructor

		public GalleryItem()
		{
			Alias = string.Empty;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads the item from its registry string; false when the string is not a valid item.
		/// </summary>
		public virtual bool LoadFromRegistryString(string sValue)
		{
			if(sValue == null)
				return false;

			Alias = sValue;
			return true;
		}

		public virtual string SaveToRegistryString()
		{
			return Alias == null ? string.Empty : Alias;
		}

		#endregion

		#region Fields

		public string Alias;

		#endregion
	}
}
