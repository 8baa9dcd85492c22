/*
 * Type converter that lets a DataSeries expand in a property grid. It shows the series' browsable
 * properties but hides EmptyDataPoints and ValueFormat when the series type is not Double.
 */
namespace Xceed.Chart.Core
{
	using System;
	using System.ComponentModel;
    using System.Windows.Forms;

	using Xceed.Chart.Utilities;

    [EditorBrowsable( EditorBrowsableState.Never )]
    internal class NDataSeriesConverter : ExpandableObjectConverter
	{
        public NDataSeriesConverter() : base()
		{
		}

		public override bool GetPropertiesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context, 
                object value, Attribute[] attributes )
		{
			// Returns null, meaning no sub-properties, when there is no context or value, or when
			// the value is not a DataSeries.
			if ( context == null || value == null )
				return null;
			if ( !( value is DataSeries ) )
				return null;

			DataSeries ds = value as DataSeries;

			// Get the full list of property descriptors.
			PropertyDescriptorCollection colAllDescriptors =
				TypeDescriptor.GetProperties( value, new Attribute[] { new BrowsableAttribute(true) } );

			// Create a property descriptor only of those properties that we
			// want to keep for this object.
			PropertyDescriptorCollection retDescs = new PropertyDescriptorCollection( null );

			for ( int i = 0; i < colAllDescriptors.Count; i++ )
			{
				// A descriptor that throws while being inspected is reported in a message box and
				// left out of the result, and the loop goes on with the remaining descriptors.
				try
				{
					PropertyDescriptor pd = colAllDescriptors[ i ];
					if ( pd.Name == "EmptyDataPoints" && ds.DataSeriesType != DataSeriesType.Double )
						continue;
					if ( pd.Name == "ValueFormat" && ds.DataSeriesType != DataSeriesType.Double )
						continue;
					
					retDescs.Add( pd );
				}
				catch( Exception exc )
				{
					MessageBox.Show( exc.Message );
				}
			}
			return retDescs;
		}
	}
}
