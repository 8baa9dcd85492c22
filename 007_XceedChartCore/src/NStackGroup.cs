using System;

namespace Xceed.Chart.Core
{
  /// <summary>
  /// This class implements a group of stacks.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
  [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
  internal class NStackGroup : System.ICloneable
  {
    #region Attributes

    /// <summary>
    /// Holds indices into m_ChartSeries, not the series themselves. They are boxed ints and are
    /// cast back with (int) on every read.
    /// </summary>
    internal Xceed.Chart.Utilities.TypedArrayList m_arrSeries;
    internal StackMode m_StackMode;
    /// <summary>
    /// Must be set before any method below runs, because every series lookup indexes into this
    /// collection.
    /// </summary>
    public SeriesCollection m_ChartSeries;

    #endregion

    #region Constructor
    /// <summary>
    /// A new group is unstacked and empty. Series join it later by index through AddSeries.
    /// </summary>
    public NStackGroup()
    {
      m_StackMode = StackMode.None;
      m_arrSeries = new Utilities.TypedArrayList( typeof( int ) );
    }
    #endregion

    #region ICloneable Members

    /// <summary>
    /// The copy is produced by ReflectorReplicator working over this instance.
    /// </summary>
    public Object Clone()
    {
      Utilities.ReflectorReplicator replicator = new Utilities.ReflectorReplicator();

      NStackGroup cloned = (NStackGroup)replicator.Replicate( this );

      return cloned;
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Adds a series index to this stack.
    /// </summary>
    /// <param name="nSeriesIndex">The index of the series to add.</param>
    internal void AddSeries( int nSeriesIndex )
    {
      m_arrSeries.Add( nSeriesIndex );
    }

    /// <summary>
    /// Returns the column count for this stack.
    /// </summary>
    /// <returns>The column count for this stack.</returns>
    internal int GetMaxCategoryCount()
    {
      // The longest member series sets the category count, and shorter series just lack the later
      // categories. For example, lengths 3, 5 and 2 give 5. An empty group gives 0.
      int nCount = 0;
      int nTempCount;
      Series sSeries;

      for( int i = 0; i < m_arrSeries.Count; i++ )
      {
        sSeries = (Series)m_ChartSeries[(int)m_arrSeries[i]];
        nTempCount = sSeries.Values.Count;

        if( nTempCount > nCount )
          nCount = nTempCount;
      }

      return nCount;
    }

    /// <summary>
    /// Returns the min value for this stack
    /// </summary>
    /// <returns>Return the min value for this stack</returns>
    internal Object GetMinValue()
    {
      // DBNull means no value was found. It is returned unchanged when the group is empty or every
      // series reports DBNull.
      Object minimum = System.DBNull.Value;
      Object tempMinimum;
      bool bOnlyOnce = true;

      // In None mode the result is the lowest of the series minima. In Stack mode it is the lowest
      // negative-side sum over all categories. StackPercent is fixed to the 0 to 1 range.
      switch( m_StackMode )
      {
        case StackMode.None:
          for( int i = 0; i < m_arrSeries.Count; i++ )
          {
            Series series = (Series)m_ChartSeries[(int)m_arrSeries[ i ]];

            tempMinimum = series.Values.GetMinValueDbl();

            if( tempMinimum == System.DBNull.Value )
              continue;

            if( bOnlyOnce )
            {
              minimum = tempMinimum;
              bOnlyOnce = false;
            }
            else
            {
              if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMinimum ) < Xceed.Chart.Utilities.CommonFunctions.ToDouble( minimum ) )
              {
                minimum = tempMinimum;
              }
            }
          }
          break;
        case StackMode.Stack:
          int nMaxCategoryCount = GetMaxCategoryCount();
          int j = 0;

          // Start at the first non-DBNull category.
          for( ; j < nMaxCategoryCount; j++ )
          {
            tempMinimum = GetSumForCategory( 0, false );

            if( tempMinimum != System.DBNull.Value )
            {
              minimum = tempMinimum;
              break;
            }
          }

          for( int i = j + 1; i < nMaxCategoryCount; i++ )
          {
            // Only negative values are summed, so this is how far a stacked column reaches below
            // zero. For example, values 4, -2 and -3 in one category give -5.
            tempMinimum = GetSumForCategory( i, false );

            if( tempMinimum == System.DBNull.Value )
              continue;

            if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( minimum ) > Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMinimum ) )
              minimum = tempMinimum;
          }
          break;
        case StackMode.StackPercent:
          // Percent stacks span 0 to 1, matching the 1 returned by GetMaxValue.
          minimum = 0;
          break;
      }

      return minimum;
    }
    /// <summary>
    /// Returns the max value for this stack
    /// </summary>
    /// <returns>Return the max value for this stack</returns>
    internal Object GetMaxValue()
    {
      Object maximum = System.DBNull.Value;
      Object tempMaximum;
      bool bOnlyOnce = true;

      switch( m_StackMode )
      {
        case StackMode.None:
          for( int i = 0; i < m_arrSeries.Count; i++ )
          {
            Series series = (Series)m_ChartSeries[(int)m_arrSeries[i]];

            tempMaximum = series.Values.GetMaxValueDbl();

            if( tempMaximum == System.DBNull.Value )
              continue;

            // The first non-DBNull maximum seeds the result, mirroring GetMinValue.
            if( bOnlyOnce )
            {
              maximum = tempMaximum;
              bOnlyOnce = false;
            }
            else
            {
              if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMaximum ) > Xceed.Chart.Utilities.CommonFunctions.ToDouble( maximum ) )
              {
                maximum = tempMaximum;
              }
            }
          }
          break;
        case StackMode.Stack:
          int nMaxCategoryCount = GetMaxCategoryCount();
          int j = 0;

          // Start at the first non-DBNull category.
          for( ; j < nMaxCategoryCount; j++ )
          {
            tempMaximum = GetSumForCategory( 0, true );

            if( tempMaximum != System.DBNull.Value )
            {
              maximum = tempMaximum;
              break;
            }
          }

          for( int i = j + 1; i < nMaxCategoryCount; i++ )
          {
            // Only positive values are summed, so this is the top of a stacked column. For
            // example, values 4, -2 and 3 give 7.
            tempMaximum = GetSumForCategory( i, true );

            if( tempMaximum == System.DBNull.Value )
              continue;

            if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( maximum ) < Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMaximum ) )
              maximum = tempMaximum;
          }
          break;
        case StackMode.StackPercent:
          maximum = 1;
          break;
      }

      return maximum;
    }
    /// <summary>
    /// Returns the absolute min value for this stack
    /// </summary>
    /// <returns>Return the absolute min value for this stack</returns>
    internal Object GetAbsMinValue()
    {
      Object minimum = System.DBNull.Value;
      Object tempMinimum;

      switch( m_StackMode )
      {
        case StackMode.None:
          // Unstacked absolute extents expect exactly one series, and only the first index is
          // read.
          System.Diagnostics.Debug.Assert( m_arrSeries.Count == 1 );

          Series series = (Series)m_ChartSeries[(int)m_arrSeries[ 0 ]];

          minimum = series.Values.GetMinValueDbl();
          break;
        case StackMode.Stack:
          int nMaxCategoryCount = GetMaxCategoryCount();
          int j = 0;

          // Start at the first non-DBNull category.
          for( ; j < nMaxCategoryCount; j++ )
          {
            tempMinimum = GetAbsSumForCategory( 0 );

            if( tempMinimum != System.DBNull.Value )
            {
              minimum = tempMinimum;
              break;
            }
          }

          for( int i = j + 1; i < nMaxCategoryCount; i++ )
          {
            // Signs are dropped before summing, so values 4, -2 and -3 give 9.
            tempMinimum = GetAbsSumForCategory( i );

            if( tempMinimum == System.DBNull.Value )
              continue;

            if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( minimum ) > Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMinimum ) )
              minimum = tempMinimum;	
          }
          break;
        case StackMode.StackPercent:
          minimum = 0;
          break;
      }

      return minimum;
    }
    /// <summary>
    /// Returns the absolute max value for this stack
    /// </summary>
    /// <returns>Return the absolute max value for this stack</returns>
    internal Object GetAbsMaxValue()
    {
      Object maximum = System.DBNull.Value;
      Object tempMaximum;

      switch( m_StackMode )
      {
        case StackMode.None:
          System.Diagnostics.Debug.Assert( m_arrSeries.Count == 1 );

          Series series = (Series)m_ChartSeries[(int)m_arrSeries[0]];
          maximum = series.Values.GetMaxValueDbl();
          break;
        case StackMode.Stack:
          int nMaxCategoryCount = GetMaxCategoryCount();
          int j = 0;

          // Start at the first non-DBNull category.
          for( ; j < nMaxCategoryCount; j++ )
          {
            tempMaximum = GetAbsSumForCategory( 0 );

            if( tempMaximum != System.DBNull.Value )
            {
              maximum = tempMaximum;
              break;
            }
          }

          for( int i = j + 1; i < nMaxCategoryCount; i++ )
          {
            tempMaximum = GetAbsSumForCategory( i );

            if( tempMaximum == System.DBNull.Value )
              continue;

            if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( maximum ) < Xceed.Chart.Utilities.CommonFunctions.ToDouble( tempMaximum ) )
              maximum = tempMaximum;
          }
          break;
        case StackMode.StackPercent:
          maximum = 1;
          break;
      }

      return maximum;
    }

    /// <summary>
    /// Returns the sum of the values for one category
    /// </summary>
    /// <param name="nCategory">The category index to sum</param>
    /// <param name="bCountPositive">Indicate if this function must return the sum of the positive or the negative values</param>
    /// <returns>The sum of the values for the specified category</returns>
    internal Object GetSumForCategory( int nCategory, bool bCountPositive )
    {
      SeriesCollection coll = m_ChartSeries;
      Series sSeries;
      Object val = System.DBNull.Value;
      // Starting at 0 means a category with no matching values returns a boxed 0.0 rather than
      // DBNull.
      double dReturn = 0;

      for( int i = 0; i < m_arrSeries.Count; i++ )
      {
        sSeries = (Series)coll[(int)m_arrSeries[i]];

        // A series shorter than nCategory adds nothing to that category.
        if( nCategory >= sSeries.Values.Count )
          continue;

        val = sSeries.Values.GetValueForIndex( nCategory );

        if( val == System.DBNull.Value )
          continue;

        if( bCountPositive )
        {
          // Zero values fall into neither the positive sum nor the negative sum.
          if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( val ) > 0 )
            dReturn += Xceed.Chart.Utilities.CommonFunctions.ToDouble( val );
        }
        else
        {
          if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( val ) < 0 )
            dReturn += Xceed.Chart.Utilities.CommonFunctions.ToDouble( val );
        }
      }

      return dReturn;
    }
    /// <summary>
    /// Returns the absolute sum of the values for one category
    /// </summary>
    /// <param name="nCategory">The category index to sum</param>
    /// <returns>The absolute sum of the values for the specified category</returns>
    internal double GetAbsSumForCategory( int nCategory )
    {
      SeriesCollection coll = m_ChartSeries;
      Series sSeries;
      Object val = System.DBNull.Value;
      double dReturn = 0;

      for( int i = 0; i < m_arrSeries.Count; i++ )
      {
        sSeries = (Series)coll[(int)m_arrSeries[i]];

        if( nCategory >= sSeries.Values.Count )
          continue;

        val = sSeries.Values.GetValueForIndex( nCategory );

        if( val == System.DBNull.Value )
          continue;

        dReturn += Math.Abs( Xceed.Chart.Utilities.CommonFunctions.ToDouble( val ) );
      }

      return dReturn;
    }
    /// <summary>
    /// Returns the positive and the negative sum of the values for one category
    /// </summary>
    /// <param name="nCategory">The category index to sum</param>
    /// <param name="dPosSum">The sum of the positive values.</param>
    /// <param name="dNegSum">The sum of the negative values.</param>
    internal void GetPosNegSumForCategory( int nCategory, ref double dPosSum, ref double dNegSum )
    {
      // The boxed sums are unpacked into the ref outputs. A DBNull result is read as 0.
      Object val = GetSumForCategory( nCategory, true );

      if( val == System.DBNull.Value )
        dPosSum = 0;
      else
        dPosSum = Xceed.Chart.Utilities.CommonFunctions.ToDouble( val );

      val = GetSumForCategory( nCategory, false );

      if( val == System.DBNull.Value )
        dNegSum = 0;
      else
        dNegSum = Xceed.Chart.Utilities.CommonFunctions.ToDouble( val );

    }
    /// <summary>
    /// Returns the positive and the negative sum of the values for one category
    /// </summary>
    /// <param name="nCategory">The category index to sum</param>
    /// <param name="nIndex">The upper limit of the sum of the positive and negative values</param>
    /// <param name="dPosSum">The sum of the positive values.</param>
    /// <param name="dNegSum">The sum of the negative values.</param>
    internal void GetPosNegSumForCategoryUptoIndex( int nCategory, int nIndex, ref double dPosSum, ref double dNegSum )
    {
      SeriesCollection coll = m_ChartSeries;
      dPosSum = 0;
      dNegSum = 0;

      Series sSeries;
      double dCurrentValue;

      // Only series at positions below nIndex in this group are summed, that is, those stacked
      // beneath the current one. nIndex must not exceed the series count. For example, values 2,
      // -1 and 3 with nIndex 2 give dPosSum 2 and dNegSum -1.
      for( int i = 0; i < nIndex; i++ )
      {
        sSeries = (Series)coll[(int)m_arrSeries[i]];

        if( nCategory >= sSeries.Values.Count )
          continue;

        if( sSeries.Values.GetValueForIndex( nCategory ) == System.DBNull.Value )
          continue;

        dCurrentValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( sSeries.Values.GetValueForIndex( nCategory ) );

        // Zero lands in the negative branch, which leaves both totals unchanged.
        if( dCurrentValue > 0 )
        {
          dPosSum = dPosSum + dCurrentValue;
        }
        else
        {
          dNegSum = dNegSum + dCurrentValue;
        }
      }
    }
    /// <summary>
    /// Returns the absolute sum of the values for one category up to one series
    /// </summary>
    /// <param name="nCategory">The category index to sum</param>
    /// <param name="nIndex">The upper limit of the sum of the positive and negative values</param>
    /// <returns>The absolute sum the values for one category up to the upper limit</returns>
    internal double GetAbsSumForCategoryUptoIndex( int nCategory, int nIndex )
    {
      SeriesCollection coll = m_ChartSeries;
      Series sSeries;
      Object val;
      double dSum = 0;

      // Same range rule as GetPosNegSumForCategoryUptoIndex, but signs are dropped. For example,
      // values 2, -1 and 3 with nIndex 2 give 3.
      for( int i = 0; i < nIndex; i++ )
      {
        sSeries = (Series)coll[(int)m_arrSeries[i]];

        if( nCategory >= sSeries.Values.Count )
          continue;

        val = sSeries.Values.GetValueForIndex( nCategory );

        if( val == System.DBNull.Value )
          continue;

        dSum += Math.Abs( Xceed.Chart.Utilities.CommonFunctions.ToDouble( val ) );
      }

      return dSum;
    }
    #endregion
  }
}
