using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The colours of a surface by value. Each entry starts a zone: the zone of entry i runs from
	/// its value to the value of entry i+1 and has its colour; the smooth colours blend the
	/// colours of the two entries across the zone.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[Editor( typeof( ObjectEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public class Palette : ICloneable, IUserControlSupport
	{
		#region Constructors

		public Palette()
		{
			m_arrEntries = new SortedList();
		}

		#endregion

		#region Methods

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		public UserControlBase GetUserControl()
		{
			return new NPaletteUserControl();
		}

		/// <summary>
		/// Adds an entry; an entry with the same value is replaced.
		/// </summary>
		public void Add( double dValue, Color color )
		{
			m_arrEntries[ dValue ] = color;
		}

		public void Clear()
		{
			m_arrEntries.Clear();
		}

		/// <summary>
		/// The colour of the entry at index, in value order.
		/// </summary>
		public Color ColorByIndex( int index )
		{
			return ( Color )m_arrEntries.GetByIndex( index );
		}

		/// <summary>
		/// The value of the entry at index, in value order.
		/// </summary>
		public double ValueByIndex( int index )
		{
			return ( double )m_arrEntries.GetKey( index );
		}

		/// <summary>
		/// The colour of dValue within the zone that starts at entry nIndex: the colour of entry
		/// nIndex blended towards that of the next entry as dValue goes from one value to the
		/// other. The last zone has the colour of its entry.
		/// </summary>
		public Color SmoothColorForValue( double dValue, int nIndex )
		{
			Color colorLo = ColorByIndex( nIndex );
			if( nIndex + 1 >= m_arrEntries.Count )
				return colorLo;

			double dLo = ValueByIndex( nIndex );
			double dHi = ValueByIndex( nIndex + 1 );
			double dFactor = ( dHi == dLo ) ? 0 : ( dValue - dLo ) / ( dHi - dLo );
			dFactor = Math.Max( 0, Math.Min( 1, dFactor ) );

			Color colorHi = ColorByIndex( nIndex + 1 );
			return Color.FromArgb( Blend( colorLo.A, colorHi.A, dFactor ), Blend( colorLo.R, colorHi.R, dFactor ),
				Blend( colorLo.G, colorHi.G, dFactor ), Blend( colorLo.B, colorHi.B, dFactor ) );
		}

		/// <summary>
		/// The blended colour of dValue within its zone.
		/// </summary>
		public Color SmoothColorForValue( double dValue )
		{
			if( m_arrEntries.Count == 0 )
				return Color.Empty;
			return SmoothColorForValue( dValue, GetZoneIndex( dValue ) );
		}

		/// <summary>
		/// The colour of the zone of dValue. Values below the first entry take the first colour.
		/// </summary>
		public Color ExactColorForValue( double dValue )
		{
			if( m_arrEntries.Count == 0 )
				return Color.Empty;
			return ColorByIndex( GetZoneIndex( dValue ) );
		}

		/// <summary>
		/// The index of the last entry whose value does not exceed dValue, or 0.
		/// </summary>
		int GetZoneIndex( double dValue )
		{
			int index = 0;
			for( int i = 1; i < m_arrEntries.Count && ValueByIndex( i ) <= dValue; i++ )
				index = i;
			return index;
		}

		static int Blend( int nLo, int nHi, double dFactor )
		{
			return ( int )Math.Round( nLo + ( nHi - nLo ) * dFactor );
		}

		#endregion

		#region Fields

		/// <summary>
		/// The entries: value (double) to colour (Color), sorted by value.
		/// </summary>
		public SortedList m_arrEntries;

		#endregion
	}
}
