/*
 * Fills a caller-supplied tick list with evenly spaced minor ticks between each pair of
 * consecutive master ticks. Callers set the master list, the output list and the density through
 * the setters before calling Calculate or CalculateLogarithmic. Both methods clear the output
 * first, return with an empty list when density is zero, and add density values per gap, spaced
 * linearly or in log space.
 */
using System;
using System.ComponentModel;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	[System.Runtime.InteropServices.ClassInterface(
		 System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]

	internal class NAxisMinorTickCalculator
	{
		TypedArrayList m_arrTicks;
		TypedArrayList m_arrMasterTicks;
		int m_nDensity;

		public NAxisMinorTickCalculator()
		{
		}

		public void SetMasterTickArray( TypedArrayList arrMasterTicks )
		{
			m_arrMasterTicks = arrMasterTicks;
		}

		public void SetTickArray( TypedArrayList arrTicks )
		{
			m_arrTicks = arrTicks;
		}

		public void SetDensity( int nDensity )
		{
			m_nDensity = nDensity;
		}

		public void Calculate()
		{
			m_arrTicks.Clear();

			if( m_nDensity == 0 )
				return;

			for( int i = 1; i < m_arrMasterTicks.Count; ++i )
			{
				double dMinIncrement = CommonFunctions.ToDouble( m_arrMasterTicks[ i - 1 ] );
				double dNextMinIncrement = CommonFunctions.ToDouble( m_arrMasterTicks[ i ] );
				// Splitting each gap into density + 1 parts gives density interior ticks; e.g.
				// masters 0 and 10 with density 4 give step 2 and ticks 2, 4, 6, 8.
				double dIncrement = ( dNextMinIncrement - dMinIncrement ) / ( m_nDensity + 1 );
				dMinIncrement += dIncrement;

				for( int j = 0; j < m_nDensity; ++j )
				{
					m_arrTicks.Add( dMinIncrement );
					dMinIncrement += dIncrement;
				}
			}
		}

		public void CalculateLogarithmic( double dLogBase )
		{
			m_arrTicks.Clear();

			if( m_nDensity == 0 )
				return;

			for( int i = 1; i < m_arrMasterTicks.Count; ++i )
			{
				double dMinIncrement = CommonFunctions.ToDouble( m_arrMasterTicks[ i - 1 ] );
				double dNextMinIncrement = CommonFunctions.ToDouble( m_arrMasterTicks[ i ] );
				// The spacing is computed on the logarithms so ticks are even in log space; with
				// base 10, masters 1 and 100 and density 1 give log step 1 and one tick at 10.
				dMinIncrement = CommonFunctions.Logarithm( dLogBase, dMinIncrement );
				dNextMinIncrement = CommonFunctions.Logarithm( dLogBase, dNextMinIncrement );
				double dIncrement = ( dNextMinIncrement - dMinIncrement ) / ( m_nDensity + 1 );
				dMinIncrement += dIncrement;

				for( int j = 0; j < m_nDensity; ++j )
				{
					m_arrTicks.Add( Math.Pow( dLogBase, dMinIncrement ) );
					dMinIncrement += dIncrement;
				}
			}
		}
	}
}
