/*
 * Picks a round axis step of 1, 2 or 5 times a power of ten, so that a total range splits into
 * fewer than a given number of ticks. Calculate scales a copy of the bases, so every call starts
 * again from 1, 2 and 5.
 */
namespace Xceed.Chart.Core
{
	#region NAMESPACES

using Xceed.Chart.Utilities;
using System.ComponentModel;

	#endregion

	[EditorBrowsable( EditorBrowsableState.Never )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual ) ]
internal class NAxisStepCalculator
{
	#region CONSTRUCTORS

	public NAxisStepCalculator()
	{
		InitNormalStepBases();
	}
	#endregion

	public void InitNormalStepBases()
	{
		m_arrStepBases = new double[ 3 ];
		m_arrStepBases[ 0 ] = 1;
		m_arrStepBases[ 1 ] = 2;
		m_arrStepBases[ 2 ] = 5;	
	}

	/// <summary>
	/// First divides the bases by ten until none of them times nMaxTickCount exceeds dTotal, then
	/// multiplies by ten until one gives fewer than nMaxTickCount steps. For 100 and 10 it tests 1,
	/// 2, 5 and 10, then returns 20, since 100/20 = 5.
	/// </summary>
	public double Calculate( double dTotal, int nMaxTickCount )
	{
		if ( nMaxTickCount == 0 )
			return 0;
		
		if ( dTotal == 0 )
			return 0;

		bool bDividerFound;
		int nIdx;
		double dTryTotal;
	
		double[] arrStepBases = (double[]) m_arrStepBases.Clone();
		do
		{
			bDividerFound = false;
			for ( nIdx = 0 ; nIdx < arrStepBases.Length ; nIdx++ )
			{
				if ( CommonFunctions.ToDouble( arrStepBases.GetValue( nIdx ) ) * nMaxTickCount > dTotal )
				{
					bDividerFound = true;
				}
			}
			if ( !bDividerFound )
				break;

			for ( nIdx = 0 ; nIdx < arrStepBases.Length ; nIdx++ )
			{
				arrStepBases.SetValue( CommonFunctions.ToDouble( arrStepBases.GetValue( nIdx ) ) / 10.0, nIdx ); 
			}
		}while ( true );


		do
		{
			for ( nIdx = 0 ; nIdx < arrStepBases.Length ; nIdx++ )
			{
				dTryTotal = dTotal / CommonFunctions.ToDouble( arrStepBases.GetValue( nIdx ) );
				if ( dTryTotal < nMaxTickCount )
				{
					return CommonFunctions.ToDouble( arrStepBases.GetValue( nIdx ) );
				}
			}
			for ( nIdx = 0 ; nIdx < arrStepBases.Length ; nIdx++ )
			{
				arrStepBases.SetValue( CommonFunctions.ToDouble( arrStepBases.GetValue( nIdx ) ) * 10.0, nIdx ); 

			}
		}while ( true );
	}

	#region MEMBERS

	double[] m_arrStepBases;
	#endregion
} // NAxisStepCalculator
} // Xceed.Chart.Core
