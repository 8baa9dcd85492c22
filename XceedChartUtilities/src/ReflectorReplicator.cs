using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Copies object graphs and rebinds back pointers by reflection.
	/// <para>Replicate makes a deep copy. Serialized fields and fields marked [ChildField] are
	/// copied; the other [NonSerialized] fields, fields that hold an IRebindableParent, and lists
	/// that an owner outside the copy holds in its own fields are references: they point to the
	/// copy when their target was copied too, and otherwise keep the original target.</para>
	/// <para>UpdateBackpointers walks the owned fields below a root, leaving out lists bound to
	/// another parent, and calls each object's UpdateBackpointers( parent ) method, so cached back
	/// pointers follow a replaced child.</para>
	/// </summary>
	public class ReflectorReplicator
	{
		#region Constructors

		public ReflectorReplicator()
		{
		}

		#endregion

		#region Replicate

		/// <summary>
		/// Returns a deep copy of source.
		/// </summary>
		public object Replicate( object source )
		{
			m_Copies = new Hashtable( new IdentityComparer() );
			m_Deferred = new ArrayList();

			object copy = Copy( source );

			// References are resolved once the whole graph exists, so a back pointer to any copied
			// object points to its copy, wherever that object was reached.
			foreach( DeferredField deferred in m_Deferred )
			{
				object target = m_Copies.Contains( deferred.Value ) ? m_Copies[ deferred.Value ] : deferred.Value;
				deferred.Field.SetValue( deferred.Target, target );
			}

			m_Copies = null;
			m_Deferred = null;
			return copy;
		}

		object Copy( object value )
		{
			if( !IsGraphObject( value ) )
				return value;
			if( m_Copies.Contains( value ) )
				return m_Copies[ value ];

			Type type = value.GetType();
			object copy;

			if( value is Array )
			{
				Array source = ( Array )value;
				Array target = ( Array )source.Clone();
				m_Copies[ value ] = target;
				if( !type.GetElementType().IsValueType )
					CopyArrayItems( source, target );
				return target;
			}

			if( IsFramework( type ) )
			{
				if( value is Image )
					copy = ( ( Image )value ).Clone();
				else if( ( value is IList || value is IDictionary ) && type.GetConstructor( Type.EmptyTypes ) != null )
					copy = Activator.CreateInstance( type );
				else
					return value;	// immutable or not copyable (fonts, cultures, comparers ...)

				m_Copies[ value ] = copy;
				if( value is IDictionary )
				{
					foreach( DictionaryEntry entry in ( IDictionary )value )
						( ( IDictionary )copy )[ entry.Key ] = Copy( entry.Value );
				}
				else if( value is IList )
				{
					foreach( object item in ( IList )value )
						( ( IList )copy ).Add( Copy( item ) );
				}
				return copy;
			}

			copy = FormatterServices.GetUninitializedObject( type );
			m_Copies[ value ] = copy;

			foreach( FieldInfo field in GetFields( type ) )
			{
				object fieldValue = field.GetValue( value );
				if( IsReference( field, fieldValue ) )
				{
					field.SetValue( copy, fieldValue );
					m_Deferred.Add( new DeferredField( copy, field, fieldValue ) );
				}
				else
				{
					field.SetValue( copy, Copy( fieldValue ) );
				}
			}
			return copy;
		}

		void CopyArrayItems( Array source, Array target )
		{
			int nRank = source.Rank;
			int[] arrIndex = new int[ nRank ];
			for( int n = 0; n < source.Length; n++ )
			{
				int nRest = n;
				for( int d = nRank - 1; d >= 0; d-- )
				{
					int nLength = source.GetLength( d );
					arrIndex[ d ] = source.GetLowerBound( d ) + nRest % nLength;
					nRest /= nLength;
				}
				target.SetValue( Copy( source.GetValue( arrIndex ) ), arrIndex );
			}
		}

		/// <summary>
		/// True when the field only refers to its value instead of owning it.
		/// </summary>
		bool IsReference( FieldInfo field, object value )
		{
			if( !IsGraphObject( value ) || IsChildField( field ) )
				return false;
			if( field.IsNotSerialized || value is IRebindableParent )
				return true;

			RebindableArrayList list = value as RebindableArrayList;
			return list != null && list.Parent != null && !m_Copies.Contains( list.Parent ) && HoldsInField( list.Parent, list );
		}

		#endregion

		#region UpdateBackpointers

		/// <summary>
		/// Walks the objects that root owns and calls UpdateBackpointers( parent ) on each object
		/// that has that method. The root itself is not called. Objects that are themselves
		/// parents, and rebindable lists, rebind their own children.
		/// </summary>
		public void UpdateBackpointers( object root, IRebindableParent parent )
		{
			if( !IsGraphObject( root ) )
				return;

			m_Visited = new Hashtable( new IdentityComparer() );
			m_Visited[ root ] = root;
			WalkChildren( root, parent );
		}

		/// <summary>
		/// Binds one owned child to parent, then the objects the child owns.
		/// </summary>
		internal void BindChild( object child, IRebindableParent parent )
		{
			if( m_Visited == null )
				m_Visited = new Hashtable( new IdentityComparer() );
			Visit( child, parent );
		}

		void Visit( object obj, IRebindableParent parent )
		{
			if( !IsGraphObject( obj ) || m_Visited.Contains( obj ) )
				return;
			m_Visited[ obj ] = obj;

			CallUpdateBackpointers( obj, parent );

			if( obj is IRebindableParent || obj is RebindableArrayList )
				return;
			WalkChildren( obj, parent );
		}

		void WalkChildren( object obj, IRebindableParent parent )
		{
			Type type = obj.GetType();

			if( obj is Array || IsFramework( type ) )
			{
				IEnumerable items = ( obj is IDictionary ) ? ( ( IDictionary )obj ).Values : obj as IEnumerable;
				if( items != null && ( !( obj is Array ) || !type.GetElementType().IsValueType ) )
				{
					foreach( object item in items )
						Visit( item, parent );
				}
				return;
			}

			foreach( FieldInfo field in GetFields( type ) )
			{
				if( field.FieldType.IsValueType || field.FieldType.IsPointer )
					continue;
				bool bChild = IsChildField( field );
				if( field.IsNotSerialized && !bChild )
					continue;

				object value = field.GetValue( obj );
				if( !IsGraphObject( value ) )
					continue;
				if( !bChild && value is IRebindableParent )
					continue;

				RebindableArrayList list = value as RebindableArrayList;
				if( !bChild && list != null && list.Parent != null && list.Parent != parent )
					continue;

				Visit( value, parent );
			}
		}

		void CallUpdateBackpointers( object obj, IRebindableParent parent )
		{
			if( parent == null )
				return;
			MethodInfo method = GetMethod( obj.GetType(), "UpdateBackpointers", true );
			if( method == null )
				return;

			Type paramType = method.GetParameters()[ 0 ].ParameterType;
			object arg;
			if( paramType.IsInstanceOfType( parent ) )
				arg = parent;
			else if( parent.CanConvertTo( paramType ) )
				arg = parent.ConvertTo( paramType );
			else
				return;

			Invoke( method, obj, new object[] { arg } );
		}

		/// <summary>
		/// Calls the object's public CreateNonSerializedObjects(), when it has one.
		/// </summary>
		internal static void CallCreateNonSerializedObjects( object obj )
		{
			if( obj == null )
				return;
			MethodInfo method = GetMethod( obj.GetType(), "CreateNonSerializedObjects", false );
			if( method != null )
				Invoke( method, obj, null );
		}

		#endregion

		#region Helpers

		/// <summary>
		/// True for objects that belong to a graph: class instances other than strings, types,
		/// delegates, reflection objects and remotable objects (controls, components, images are
		/// handled apart).
		/// </summary>
		static bool IsGraphObject( object value )
		{
			if( value == null )
				return false;
			if( value is Image )
				return true;
			Type type = value.GetType();
			return !( type.IsValueType || value is string || value is MemberInfo || value is Delegate ||
				value is MarshalByRefObject || value is Pointer || type == typeof( object ) );
		}

		static bool IsChildField( FieldInfo field )
		{
			return field.IsDefined( typeof( ChildFieldAttribute ), true );
		}

		static bool IsFramework( Type type )
		{
			string sName = type.Assembly.FullName;
			return sName.StartsWith( "mscorlib", StringComparison.Ordinal ) || sName.StartsWith( "System", StringComparison.Ordinal ) ||
				sName.StartsWith( "Microsoft", StringComparison.Ordinal ) || sName.StartsWith( "netstandard", StringComparison.Ordinal );
		}

		/// <summary>
		/// True when owner keeps value in one of its own fields, i.e. value is the owner's list.
		/// </summary>
		static bool HoldsInField( object owner, object value )
		{
			foreach( FieldInfo field in GetFields( owner.GetType() ) )
			{
				if( !field.FieldType.IsValueType && object.ReferenceEquals( field.GetValue( owner ), value ) )
					return true;
			}
			return false;
		}

		/// <summary>
		/// All instance fields of the type and of its base types.
		/// </summary>
		static FieldInfo[] GetFields( Type type )
		{
			lock( s_FieldCache )
			{
				FieldInfo[] arrFields = ( FieldInfo[] )s_FieldCache[ type ];
				if( arrFields == null )
				{
					ArrayList fields = new ArrayList();
					for( Type t = type; t != null && t != typeof( object ); t = t.BaseType )
						fields.AddRange( t.GetFields( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) );
					arrFields = ( FieldInfo[] )fields.ToArray( typeof( FieldInfo ) );
					s_FieldCache[ type ] = arrFields;
				}
				return arrFields;
			}
		}

		/// <summary>
		/// The most derived instance method of that name with one parameter (bOneParam) or, public,
		/// with none; null when the type has no such method.
		/// </summary>
		static MethodInfo GetMethod( Type type, string sName, bool bOneParam )
		{
			Hashtable cache = bOneParam ? s_UpdateMethodCache : s_CreateMethodCache;
			lock( cache )
			{
				if( cache.Contains( type ) )
					return cache[ type ] as MethodInfo;

				MethodInfo found = null;
				for( Type t = type; t != null && found == null; t = t.BaseType )
				{
					foreach( MethodInfo method in t.GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) )
					{
						if( method.Name == sName && !method.IsGenericMethodDefinition &&
							method.GetParameters().Length == ( bOneParam ? 1 : 0 ) &&
							( bOneParam || method.IsPublic ) )
						{
							found = method;
							break;
						}
					}
				}
				cache[ type ] = found;
				return found;
			}
		}

		static void Invoke( MethodInfo method, object obj, object[] args )
		{
			try
			{
				method.Invoke( obj, args );
			}
			catch( TargetInvocationException e )
			{
				ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
			}
		}

		#endregion

		#region Nested Types

		sealed class IdentityComparer : IEqualityComparer
		{
			bool IEqualityComparer.Equals( object x, object y )
			{
				return object.ReferenceEquals( x, y );
			}

			int IEqualityComparer.GetHashCode( object obj )
			{
				return RuntimeHelpers.GetHashCode( obj );
			}
		}

		sealed class DeferredField
		{
			public DeferredField( object target, FieldInfo field, object value )
			{
				Target = target;
				Field = field;
				Value = value;
			}

			public readonly object Target;
			public readonly FieldInfo Field;
			public readonly object Value;
		}

		#endregion

		#region Fields

		Hashtable m_Copies;
		ArrayList m_Deferred;
		Hashtable m_Visited;

		static Hashtable s_FieldCache = new Hashtable();
		static Hashtable s_UpdateMethodCache = new Hashtable();
		static Hashtable s_CreateMethodCache = new Hashtable();

		#endregion
	}
}
