/*
 * Base for series whose points can carry their own X positions alongside their values. It keeps a
 * Double X value series next to the inherited values and exposes it for data binding and label
 * formatting. It also feeds X-axis range queries: with UseXValues on, the range comes from the X
 * values; otherwise points are placed by index, from 0 to the category count minus one.
 */
namespace Xceed.Chart.Core
{
	using System;
	using System.ComponentModel;

	using Xceed.Chart.Utilities;
	using Xceed.Chart.Standard;

    [Serializable]
    [System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public abstract class XYScatterSeries : Series
	{
		/// <summary>
		/// Parallel to m_Values by index; the AddXY overloads append to both so the pairing holds.
		/// </summary>
		internal DataSeries				m_XValues;
        internal bool                   m_bUseXValues;

        [EditorBrowsable( EditorBrowsableState.Never )]
            public XYScatterSeries() : base()
        {
            m_bUseXValues = false;

            m_XValues = new DataSeries( DataSeriesType.Double, "X Value", DataSeriesMask.XValues );
        }

		[Category("Options")]
		[Description("Specifies whether the series should use custom X positions for the data points.")]
		public bool UseXValues
		{
			get
			{
				return m_bUseXValues;
			}
			set
			{
				m_bUseXValues = value;
			}
		}

		[Category("Data Series")]
		[Description("Provides access to the data Series holding the X values of the series data points.")]
		public DataSeries XValues
		{
			get
			{
				return m_XValues;
			}
			set
			{
				// Swaps in the new series through DataSeries.ReplaceDataSeries, then refreshes
				// back pointers throughout this series with ReflectorReplicator.
				DataSeries.ReplaceDataSeries( m_Parent, ref m_XValues, value );
                ReflectorReplicator replicator = new ReflectorReplicator();
                replicator.UpdateBackpointers( this, this);
			}
		}

		public void AddXY( double value, double x )
		{
			m_Values.Add( value );
			m_XValues.Add( x );
		}

		public void AddXY( double value, double x, string label )
		{
			m_Values.Add( value );
			m_XValues.Add( x );
			m_Labels.Add( label );
		}

		/// <summary>
		/// Fill effects and line properties are appended only when non-null, so those lists can
		/// hold fewer entries than there are values.
		/// </summary>
		public void AddXY( double value, double x, string label, FillEffect fe )
		{
			m_Values.Add( value );
			m_XValues.Add( x );
			m_Labels.Add( label );
			if ( fe != null )
			{
				m_Appearance.m_FillEffects.Add( fe );
			}
		}

		public void AddXY( double value, double x, string label, FillEffect fe, LineProperties lp )
		{
			m_Values.Add( value );
			m_XValues.Add( x );
			m_Labels.Add( label );
			if ( fe != null )
			{
				m_Appearance.m_FillEffects.Add( fe );
			}
			if ( lp != null )
			{
				m_Appearance.m_LineProperties.Add( lp );
			}
		}

		/// <summary>
		/// XValues is appended after the base list when the masks allow it. The added series can
		/// differ in length from the rest, so alignment is checked again and applied only when
		/// forceAlign is set.
		/// </summary>
		public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection retAL = base.GetDataSeries( included, excluded, forceAlign );
			if ( IsDataSeriesIncluded( included, excluded, DataSeriesMask.XValues ) )
			{
                retAL.Add( XValues );
			}

			if ( !retAL.IsAligned() )
			{
				if ( forceAlign )
				{
					retAL.Align();
				}
			}
			return retAL;
		}

		/// <summary>
		/// A null format yields an empty string. The &lt;xvalue&gt; token is replaced first, and
		/// the remaining tokens are left to the base implementation.
		/// </summary>
		internal override string GetFormattedString( int index, string sFormatString )
		{
			if ( sFormatString == null )
                return String.Empty;

			string sResult = sFormatString;
			ReplaceFormatCommandSeries("<xvalue>", m_XValues, index, ref sResult);
			sResult = base.GetFormattedString( index, sResult );

			return sResult;
		}

        internal override object GetMinValue( DimensionType DimType, int nAxisId )
        {
            if ( DimType == DimensionType.XDimension )
            {
                object xValue;

                if ( m_bUseXValues )
                    xValue = m_XValues.GetMinValueDbl();
                else
                    xValue = 0; // return index of data point

                return xValue;
            }

            return base.GetMinValue( DimType, nAxisId );
        }

        /// <summary>
        /// Without custom X values the maximum is the last point index: for example, 10 categories
        /// give 9, and an empty series gives -1.
        /// </summary>
        internal override object GetMaxValue( DimensionType DimType, int nAxisId )
        {
            if ( DimType == DimensionType.XDimension )
            {
                object xValue = 0;

                if ( m_bUseXValues )
                {
                    xValue = m_XValues.GetMaxValueDbl();
                }
                else
                {
                    xValue = GetCategoriesCount() - 1;
                }

                return xValue;
            }

            return base.GetMaxValue( DimType, nAxisId );
        }

        /// <summary>
        /// With custom X values the count is capped by the number of X values, so 10 values but
        /// only 8 X values give 8.
        /// </summary>
        internal override int GetCategoriesCount()
        {
            int retVal = base.GetCategoriesCount();
            if (m_bUseXValues) retVal = Math.Min( retVal, m_XValues.Count );
            return retVal;
        }

        /// <summary>
        /// Any series in the collection masked as XValues is assigned through the XValues property,
        /// so the setter's replacement and back-pointer refresh apply. If several match, the last
        /// one wins.
        /// </summary>
        internal override void SetDataSeries( DataSeriesCollection col )
        {
            base.SetDataSeries( col );
            foreach( DataSeries ds in col )
            {
                if ( ds.m_DataSeriesMask == DataSeriesMask.XValues )
                {
                    XValues = ds;
                }
            }
        }
	}
}
