/*
 * Filters a value's properties for a property grid: a non-null context yields the browsable
 * properties that carry at least one of the requested attributes, and properties are always
 * reported as supported.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;

using ArrayList = System.Collections.ArrayList;
using Convert = System.Convert;
using UtilString = System.String;

namespace Xceed.Chart.Core
{
	[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]  
	internal class NAxisConverter : TypeConverter
	{
		public NAxisConverter()
		{
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context, object value, Attribute[] attributes )
		{
			// Without a context, null is returned rather than an empty collection.
			if( context == null )
				return null;

			// Starts only from the browsable properties of value.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties( value, new Attribute[]{ new BrowsableAttribute( true ) } );
			PropertyDescriptorCollection filtered = new PropertyDescriptorCollection( null );

			for( int i = 0; i < pdc.Count; i++ )
			{
				// An exception for one property is shown in a message box, and the loop moves on
				// to the next property.
				try
				{
					PropertyDescriptor pd = pdc[i];
					bool bIncluded = false;

					// A property is kept if it has any one of the requested attributes, so an
					// empty array keeps none.
					foreach ( Attribute include in attributes )
					{
						if ( pd.Attributes.Contains( include ) )
						{
							bIncluded = true;
							break;
						}
					}

					if ( bIncluded )
						filtered.Add( pd );
				}
				catch ( Exception e ) { System.Windows.Forms.MessageBox.Show( e.Message ); }
			}

			return filtered;
		}
	}
}
