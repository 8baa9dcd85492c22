/*
 * Produces major tick values for an axis range by walking out from an origin with a repeating
 * cycle of steps. Callers set the range, steps, origin, rounding flags and the output list
 * (SetTickArray), then call Calculate. Calculate fills ticks above and below the origin separately
 * and merges them in ascending order. When rounding is on, GetModifiedRange reports the range
 * widened to the outermost ticks. RaiseWithBase turns the computed ticks into powers of a base.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;


namespace Xceed.Chart.Core
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NAxisMajorTickCalculator
	{
		private TypedArrayList	m_arrTicksBiggerThanOrg;
		private TypedArrayList	m_arrTicksSmallerThanOrg;

		private TypedArrayList	m_arrTicks;

		private double			m_dOrigin;
		private double			m_dCustomOrigin;

		private bool			m_bUseCustomOrigin;

		private TypedArrayList	m_arrSteps;

		private	bool			m_bRoundToTickMin;
		private	bool			m_bRoundToTickMax;

		private int				m_nStepIndex;			// current step index
		private double			m_dCur;					// current tick value	
		private double			m_dPrev;				// the previous tick
		private double			m_dStepSum;				// the sum of all the steps on the current step scheme
		/// <summary>
		/// Set when the upward walk starts exactly at the origin, so the downward walk skips it and
		/// no tick is duplicated.
		/// </summary>
		private bool			m_bOriginAdded;

		private double			m_dMin;					// original min
		private double			m_dMax;					// original max
		private double			m_dRoundedMin;			// min modified by the rounding
		private double			m_dRoundedMax;			// max modified by the rounding

		public NAxisMajorTickCalculator()
		{
			m_arrTicksBiggerThanOrg	= new TypedArrayList( typeof(double) );
			m_arrTicksSmallerThanOrg= new TypedArrayList( typeof(double) );
		
			m_arrTicks				= null;

			m_bUseCustomOrigin		= false;
			m_dOrigin				= 0;

			m_arrSteps				= new TypedArrayList( typeof(double) );
			m_nStepIndex			= 0;
			m_dCur					= 0;
			m_dPrev					= 0;
			m_dStepSum				= 0;

			m_dMin					= 0;
			m_dMax					= 0;
			
			m_bRoundToTickMin		= true;
			m_bRoundToTickMax		= true;

		}

		/// <summary>
		/// This also resets the rounded range to the raw values.
		/// </summary>
		public void SetRange( double dMin, double dMax )
		{
			m_dMin = dMin;
			m_dRoundedMin = m_dMin;
			m_dMax = dMax;
			m_dRoundedMax = m_dMax;
		}

		public void SetRangeModifiers( bool bRoundMin, bool bRoundMax )
		{
			m_bRoundToTickMin = bRoundMin;
			m_bRoundToTickMax = bRoundMax;
		}

		public void SetSteps( TypedArrayList arrSteps )
		{
			Debug.Assert( arrSteps != null, "Must supply with some steps" );
			m_arrSteps = (TypedArrayList)arrSteps.Clone( );
		}

		public void SetStep( double dStep )
		{
			m_arrSteps.Clear( );
			m_arrSteps.Add( dStep );
		}

		public void SetOrigin( bool bUseCustomOrigin, double dCustomOrigin )
		{
			m_bUseCustomOrigin	= bUseCustomOrigin;
			m_dCustomOrigin		= dCustomOrigin;
		}

		/// <summary>
		/// Calculate clears this caller-owned list and writes the results into it. It must be set
		/// before Calculate runs.
		/// </summary>
		public void SetTickArray( TypedArrayList arrTicks )
		{
			m_arrTicks = arrTicks;
		}

		public void Calculate( )
		{
			int			i;
			// first clear out the output
			m_arrTicks.Clear( );

			// we'll set this further on if needed
			m_bOriginAdded = false;
			
			// if there are no steps, do nothing
			if ( m_arrSteps.Count == 0 )
				return;

			// sum all steps together into m_dStepSum
			m_dStepSum = 0;
			// With several steps, the sum is one full cycle. For example, steps {1, 2} give a sum
			// of 3.
			for ( i = 0; i < m_arrSteps.Count; i++ )
				m_dStepSum += ((IConvertible)m_arrSteps[i]).ToDouble( null );

			// if the sum is zero, we're in trouble: do nothing
			if ( m_dStepSum == 0 )
				return;
	
			// set the value of the origin
			m_dOrigin = m_bUseCustomOrigin ? m_dCustomOrigin : m_dMin;

			// calculate the ticks
			CalculateTicksBiggerThanOrigin( );
			CalculateTicksSmallerThanOrigin( );

			// merge the two lists together into m_arrTicks
			for ( i = m_arrTicksSmallerThanOrg.Count - 1; i >= 0; i-- )
				m_arrTicks.Add( ((IConvertible)m_arrTicksSmallerThanOrg[i]).ToDouble( null ) );

			// The smaller list was read back to front above because it is built downward from the
			// origin. Appending the bigger list afterwards gives one ascending sequence.
			for ( i = 0; i < m_arrTicksBiggerThanOrg.Count; i++ )
				m_arrTicks.Add( ((IConvertible)m_arrTicksBiggerThanOrg[i]).ToDouble( null ) );
		}

		public void GetModifiedRange( ref double dMin, ref double dMax )
		{
			dMin = m_dRoundedMin;
			dMax = m_dRoundedMax;
		}

		/// <summary>
		/// Example: base 10 turns ticks 0, 1, 2 into 1, 10, 100.
		/// </summary>
		public void RaiseWithBase( double dLogarithmBase )
		{
			for ( int i = 0; i < m_arrTicks.Count; i++ )
			{
				m_arrTicks[i] = Math.Pow( dLogarithmBase, ((IConvertible)m_arrTicks[i]).ToDouble( null ) );
			}
		}

		private void CalculateTicksBiggerThanOrigin( )
		{
			m_arrTicksBiggerThanOrg.Clear( );

			if ( m_dOrigin > m_dMax )
				return;

			if ( m_dMin > m_dOrigin )
			{
				// The walk jumps whole cycles so that step index 0 stays in phase. Example: origin
				// 0, step 10, min 25, max 48. It starts at 20 and steps to 30. With rounding on,
				// 20 becomes a tick and the new min, then 30 and 40 are added, and 50 is added as
				// the rounded max.
				int nStepCount = (int)Math.Floor( ( m_dMin - m_dOrigin ) / m_dStepSum );

				InitCurStep( m_dOrigin + nStepCount * m_dStepSum );

				while ( m_dCur < m_dMin )
					StepNext( );

				if ( m_dCur == m_dMin )
				{
					m_arrTicksBiggerThanOrg.Add( m_dCur );
					StepNext( );
				}
				else
				{
					if ( m_bRoundToTickMin )
					{
						m_arrTicksBiggerThanOrg.Add( m_dPrev );
						m_dRoundedMin = m_dPrev;
					}
				}
			}
			else
			{
				// When the origin lies inside the range, the upward walk starts at the origin, so
				// the origin becomes the first tick.
				InitCurStep( m_dOrigin );
				m_bOriginAdded = true;
			}

			while ( m_dCur < m_dMax )
			{
				m_arrTicksBiggerThanOrg.Add( m_dCur );
				StepNext( );
			}

			if ( m_dCur == m_dMax )
			{
				m_arrTicksBiggerThanOrg.Add( m_dCur );
			}
			else
			{
				if ( m_bRoundToTickMax )
				{
					m_arrTicksBiggerThanOrg.Add( m_dCur );
					m_dRoundedMax = m_dCur;
				}
			}

		}

		private void CalculateTicksSmallerThanOrigin( )
		{
			m_arrTicksSmallerThanOrg.Clear( );

			// Nothing lies below the origin inside the range. With a custom origin of 0 and min
			// -25, this walk yields -10, -20, then -30 as the rounded min.
			if ( m_dOrigin <= m_dMin )
				return;

			if ( m_dMax < m_dOrigin )
			{
				int nStepCount	= (int)Math.Floor( ( m_dOrigin - m_dMax ) / m_dStepSum );

				// This mirrors the upward jump, using whole cycles below the origin.
				InitCurStep( m_dOrigin - nStepCount * m_dStepSum );

				while ( m_dCur > m_dMax )
					StepPrev( );

				if ( m_dCur == m_dMax )
				{
					m_arrTicksSmallerThanOrg.Add( m_dCur );
					StepPrev( );
				}
				else
				{
					if ( m_bRoundToTickMax )
					{
						m_arrTicksSmallerThanOrg.Add( m_dPrev );
						m_dRoundedMax = m_dPrev;
					}
				}
			}
			else
			{
				InitCurStep( m_dOrigin );
				if ( m_bOriginAdded )
				{				
					StepPrev( );
				}
			}
		

			while ( m_dCur > m_dMin )
			{
				m_arrTicksSmallerThanOrg.Add( m_dCur );
				StepPrev( );
			}

			if ( m_dCur == m_dMin )
			{
				m_arrTicksSmallerThanOrg.Add( m_dCur );
			}
			else
			{
				if ( m_bRoundToTickMin )
				{
					m_arrTicksSmallerThanOrg.Add( m_dCur );
					m_dRoundedMin = m_dCur;
				}
			}
		}

		private void InitCurStep( double dValue )
		{
			m_dPrev				= dValue;
			m_dCur				= dValue;
			m_nStepIndex		= 0;
		}

		/// <summary>
		/// After the last step the index wraps to 0, so the steps repeat in order.
		/// </summary>
		private void StepNext( )
		{
			m_dPrev = m_dCur;
			m_dCur += ((IConvertible)m_arrSteps[ m_nStepIndex ]).ToDouble(null);
			m_nStepIndex++;
			if ( m_nStepIndex >= ((IConvertible)m_arrSteps.Count).ToDouble(null) )
				m_nStepIndex = 0;
		}

		/// <summary>
		/// Like StepNext, this uses the steps in the same order but subtracts them.
		/// </summary>
		private void StepPrev( )
		{
			m_dPrev = m_dCur;
			m_dCur -= ((IConvertible)m_arrSteps[ m_nStepIndex ]).ToDouble(null);
			m_nStepIndex++;
			if ( m_nStepIndex >= ((IConvertible)m_arrSteps.Count).ToDouble(null) )
				m_nStepIndex = 0;
		}
	}
}
