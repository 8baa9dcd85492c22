using System;
using System.ComponentModel;

using System.Xml.Serialization;
using System.Runtime.InteropServices;
using WinFormsUITypeEditor = System.Drawing.Design.UITypeEditor;
using MSComUtils = Xceed.Chart.Utilities.MSComUtils;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Contains a collection of <see cref="Legend">Legend</see> objects.
	/// </summary>
	[ Serializable ]
	[ System.Runtime.InteropServices.ClassInterface( ClassInterfaceType.AutoDual ) ]
	[ Editor( typeof( NLegendCollectionEditor ), typeof( WinFormsUITypeEditor ) ) ]
	public sealed class LegendCollection : Xceed.Chart.Utilities.RebindableArrayList
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LegendCollection">LegendCollection</see> class.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public LegendCollection() : base( typeof( Legend )  )
		{
		}

		/// <summary>
		/// Only legends in automatic mode have their items reset, so the entries of manually filled
		/// legends survive and are never regenerated here.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		internal void ClearItemsFromAutoLegends()
		{
			for ( int i = 0 ; i < this.Count ; i++ )
			{
				// The typed indexer already returns a Legend, so the cast only adds a null check
				// that is never tested; a null slot would throw on the mode check.
				Legend legend = this[ i ] as Legend;

				if ( legend.Mode == LegendMode.Automatic )
				{
					legend.Data.Items.Reset();
				}
			}
		}

		/// <summary>
		/// Adds a new <see cref="Legend">Legend</see> object to the collection and returns it.
		/// </summary>
		/// <returns>The newly added <see cref="Legend">Legend</see> object.</returns>
		public Legend Add()
		{
			Legend legend = new Legend();
			// The base class is built with typeof(Legend), so it holds only legends and the casts
			// in the getters rely on that.
			base.Add( legend );
			return legend;
		}

		/// <summary>
		/// Gets a <see cref="Legend">Legend</see> object at the specified index.
		/// </summary>
		/// <param name="index"><see cref="Int32">Integer</see> indicating the position of the legend in the collection.</param>
		/// <returns>A <see cref="Legend">Legend</see> object.</returns>
		public Legend GetAt( int index )
		{
			return ( Legend) this[ index ];
		}

		/// <summary>
		/// Gets or sets the <see cref="Legend">Legend</see> object located at the specified index.
		/// </summary>
		public new Legend this[ int index ]
		{
			get
			{
				// An index outside the range throws from the base list rather than returning null.
				return ( Legend )base[ index ];	
			}
			set
			{
				base[ index ] = value;
			}
		}
	}

}
