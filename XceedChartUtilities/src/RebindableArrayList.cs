using System;
using System.Collections;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// ArrayList of child objects that keep a back pointer to the owner of the list. Add binds the
	/// new item to Parent; AddNoRebind leaves it as it is.
	/// </summary>
	[Serializable]
	public class RebindableArrayList : ArrayList
	{
		#region Constructors

		public RebindableArrayList( Type itemType )
		{
			m_ItemType = itemType;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The owner the items are bound to. Setting it does not rebind the items.
		/// </summary>
		public IRebindableParent Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		#endregion

		#region Methods

		public IRebindableParent GetParent()
		{
			return m_Parent;
		}

		/// <summary>
		/// Adds the item and binds it to Parent, when the list has one.
		/// </summary>
		public override int Add( object value )
		{
			int nIndex = base.Add( CheckItem( value ) );
			if( m_Parent != null )
				new ReflectorReplicator().BindChild( value, m_Parent );
			return nIndex;
		}

		/// <summary>
		/// Adds the item without touching its back pointers.
		/// </summary>
		public int AddNoRebind( object value )
		{
			return base.Add( CheckItem( value ) );
		}

		/// <summary>
		/// Stores the new owner and binds every item to it.
		/// </summary>
		public virtual void UpdateBackpointers( IRebindableParent parent )
		{
			m_Parent = parent;
			if( parent == null )
				return;

			ReflectorReplicator replicator = new ReflectorReplicator();
			foreach( object item in this )
				replicator.BindChild( item, parent );
		}

		/// <summary>
		/// Recreates the items' non-serialized objects, for items that have such a method.
		/// </summary>
		public virtual void CreateNonSerializedObjects()
		{
			foreach( object item in this )
				ReflectorReplicator.CallCreateNonSerializedObjects( item );
		}

		object CheckItem( object value )
		{
			if( value != null && m_ItemType != null && !m_ItemType.IsInstanceOfType( value ) )
				throw new ArgumentException( "The item must be of type " + m_ItemType.Name + ".", "value" );
			return value;
		}

		#endregion

		#region Fields

		/// <summary>
		/// The owner; not serialized, the owner rebinds the list after loading.
		/// </summary>
		[NonSerialized]
		protected IRebindableParent m_Parent;
		Type m_ItemType;

		#endregion
	}
}
