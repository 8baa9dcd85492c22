using System;
using System.Collections;
using System.Windows.Forms;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Base of the editor panels that CollectionForm and ObjectForm host for objects implementing
	/// IUserControlSupport. Derived panels load an object in UpdateFromObject and write the edits
	/// back in UpdateObject.
	/// </summary>
	public class UserControlBase : UserControl
	{
		#region Constructors

		public UserControlBase()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads obj into the panel. The base panel has no fields to fill.
		/// </summary>
		public virtual void UpdateFromObject( object obj )
		{
		}

		/// <summary>
		/// Writes the panel's edits into obj, or replaces obj with an edited copy. The base panel
		/// has no edits to write.
		/// </summary>
		public virtual void UpdateObject( ref object obj )
		{
		}

		/// <summary>
		/// Gives the panel the list that holds the edited object, or null for a single object.
		/// </summary>
		public virtual void SetCollection( ArrayList collection )
		{
			m_Collection = collection;
		}

		/// <summary>
		/// Gives the panel the form that hosts it.
		/// </summary>
		public virtual void SetContainer( Form container )
		{
			m_Container = container;
		}

		#endregion

		#region Fields

		protected ArrayList m_Collection;
		protected Form m_Container;

		#endregion
	}
}
