using System;
using System.Collections;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// ArrayList whose items are all of one type, with an optional display name such as
	/// "Vertical Axes". A number added to a list of another numeric type is converted to it.
	/// </summary>
	[Serializable]
	public class TypedArrayList : ArrayList
	{
		#region Constructors

		public TypedArrayList( Type itemType )
			: this( "", itemType )
		{
		}

		public TypedArrayList( string sName, Type itemType )
		{
			m_sName = sName;
			m_ItemType = itemType;
		}

		#endregion

		#region Overrides

		public override int Add( object value )
		{
			return base.Add( CheckItem( value ) );
		}

		public override void Insert( int index, object value )
		{
			base.Insert( index, CheckItem( value ) );
		}

		public override void InsertRange( int index, ICollection c )
		{
			ArrayList items = new ArrayList( c.Count );
			foreach( object item in c )
				items.Add( CheckItem( item ) );
			base.InsertRange( index, items );
		}

		public override void AddRange( ICollection c )
		{
			InsertRange( Count, c );
		}

		public override object this[ int index ]
		{
			get { return base[ index ]; }
			set { base[ index ] = CheckItem( value ); }
		}

		/// <summary>
		/// Returns a shallow copy that is again a TypedArrayList of the same type and name.
		/// </summary>
		public override object Clone()
		{
			TypedArrayList list = new TypedArrayList( m_sName, m_ItemType );
			list.AddRange( this );
			return list;
		}

		public override string ToString()
		{
			return ( m_sName != null && m_sName.Length != 0 ) ? m_sName : base.ToString();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the index of the first item equal to nValue, or -1.
		/// </summary>
		public int FindInt( int nValue )
		{
			for( int i = 0; i < Count; i++ )
			{
				if( base[ i ] is int && ( int )base[ i ] == nValue )
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the smallest item as a double; DBNull items are skipped, an empty list gives 0.
		/// </summary>
		public double GetMinValueDbl()
		{
			return GetExtremeValueDbl( true );
		}

		/// <summary>
		/// Returns the largest item as a double; DBNull items are skipped, an empty list gives 0.
		/// </summary>
		public double GetMaxValueDbl()
		{
			return GetExtremeValueDbl( false );
		}

		double GetExtremeValueDbl( bool bMin )
		{
			bool bFound = false;
			double dResult = 0;
			foreach( object item in this )
			{
				if( item == null || item is DBNull )
					continue;
				double dValue = CommonFunctions.ToDouble( item );
				if( !bFound || ( bMin ? dValue < dResult : dValue > dResult ) )
				{
					dResult = dValue;
					bFound = true;
				}
			}
			return dResult;
		}

		/// <summary>
		/// Converts a number to the item type, and refuses an item of another type.
		/// </summary>
		object CheckItem( object value )
		{
			if( value == null || m_ItemType == null || m_ItemType.IsInstanceOfType( value ) )
				return value;
			if( ( m_ItemType.IsPrimitive || m_ItemType == typeof( decimal ) ) && value is IConvertible && !( value is string ) )
				return Convert.ChangeType( value, m_ItemType );
			throw new ArgumentException( "The item must be of type " + m_ItemType.Name + ".", "value" );
		}

		#endregion

		#region Fields

		string m_sName;
		Type m_ItemType;

		#endregion
	}
}
