using System;
using System.Globalization;
using System.Reflection;

namespace Xceed.Chart.Server
{
	/// <summary>
	/// Binds a postback event's arguments, which arrive as strings, to the parameters of the
	/// control's OnInvoke method or event field, converting each argument to its parameter's type.
	/// </summary>
	internal sealed class ChartEventBinder : Binder
	{
		#region Methods

		/// <summary>
		/// Picks the first method with as many parameters as there are arguments and converts the
		/// arguments in place; null when no method fits.
		/// </summary>
		public override MethodBase BindToMethod( BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state )
		{
			state = null;
			int nArgs = ( args == null ) ? 0 : args.Length;

			foreach( MethodBase method in match )
			{
				ParameterInfo[] parameters = method.GetParameters();
				if( parameters.Length != nArgs )
					continue;

				object[] converted = new object[ nArgs ];
				for( int i = 0; i < nArgs; i++ )
				{
					converted[ i ] = ChangeType( args[ i ], parameters[ i ].ParameterType, culture );
				}

				args = converted;
				return method;
			}

			return null;
		}

		/// <summary>
		/// Converts the value to the type, for example the string "2" to the int 2; a value that
		/// already is of the type is kept. Strings are read in the invariant culture.
		/// </summary>
		public override object ChangeType( object value, Type type, CultureInfo culture )
		{
			if( value == null || type.IsInstanceOfType( value ) )
				return value;

			return Convert.ChangeType( value, type, culture == null ? CultureInfo.InvariantCulture : culture );
		}

		public override FieldInfo BindToField( BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture )
		{
			return Type.DefaultBinder.BindToField( bindingAttr, match, value, culture );
		}

		public override MethodBase SelectMethod( BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers )
		{
			return Type.DefaultBinder.SelectMethod( bindingAttr, match, types, modifiers );
		}

		public override PropertyInfo SelectProperty( BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers )
		{
			return Type.DefaultBinder.SelectProperty( bindingAttr, match, returnType, indexes, modifiers );
		}

		/// <summary>
		/// BindToMethod binds by position and leaves no state, so there is no order to restore.
		/// </summary>
		public override void ReorderArgumentArray( ref object[] args, object state )
		{
		}

		#endregion
	}
}
