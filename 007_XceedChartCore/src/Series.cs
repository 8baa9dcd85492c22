/*
 * Holds a list of values, a parallel list of labels, and per-point appearance and interactivity
 * lists, and provides the category-by-category render loop used by derived series types. Render
 * first calls BeforeRender, which stores the sum of the values in m_dTotal. It then walks the
 * categories from 0: for each one it calculates and draws the current data point and the segment
 * from the previous point, then swaps the current and previous point objects. After the last
 * category the walk wraps to the first one with m_bLastCategory set, so RenderFirstLastSegment can
 * draw a closing segment from the last point back to the first. Derived types override the empty
 * render hooks. GetFormattedString expands tags for label and legend text.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public abstract class Series : SeriesBase
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Series()
		{
			m_sName = "<new series>";
			
			// The default axes are PrimaryY and PrimaryX. A derived constructor may replace them,
			// as RadarSeries does.
			m_arrVerticalAxes = new TypedArrayList( "Vertical Axes", typeof(int) );
			m_arrVerticalAxes.Add( (int) StandardAxis.PrimaryY );

			m_arrHorizontalAxes = new TypedArrayList( "Horizontal Axes", typeof(int) );
			m_arrHorizontalAxes.Add( (int) StandardAxis.PrimaryX );

			m_bVisible = true;

            m_Labels = new DataSeries(DataSeriesType.String, "Label", DataSeriesMask.Labels);
			m_Values = new DataSeries(DataSeriesType.Double, "Value", DataSeriesMask.Values);

			m_TotalValueFormat = new ValueFormatting();
			m_TotalValueFormat.Format = ValueFormat.General;

			m_PercentValueFormat = new ValueFormatting();
			m_PercentValueFormat.Format = ValueFormat.Percent;

			m_CumulativeValueFormat = new ValueFormatting();
			m_CumulativeValueFormat.Format = ValueFormat.General;

			m_IndexValueFormat = new ValueFormatting();
			m_IndexValueFormat.Format = ValueFormat.General;

			m_Interactivity = new SeriesInteractivity();
			m_Appearance = new Appearance();

			m_DataLabels = new DataLabels();
			m_Markers = new Markers();

			// By default, data labels and legend items both show the value followed by the label.
			m_DataLabels.m_sFormat = "<value> <label>";
			m_Legend.m_sFormat = "<value> <label>";
		}

        #region Appearance
        [Description("Controls the appearance of the data points.")]
		[Category("Attributes")]
  		public Appearance Appearance
		{
			get
			{
				return m_Appearance;
			}

			set
			{
				m_Appearance = value;
				// Assigning a new Appearance, DataLabels, Markers or Interactivity object passes
				// this series to that object's UpdateBackpointers.
				m_Appearance.UpdateBackpointers( this );
			}
		}

        [Description("Controls the appearance of the data points labels.")]
        [Category("Attributes")]
 		public DataLabels DataLabels
		{
			get
			{
				return m_DataLabels;
			}

			set
			{
				m_DataLabels = value;
				m_DataLabels.UpdateBackpointers( this );
			}
		}

        [Description("Controls the appearance of the data points markers.")]
        [Category("Attributes")]
		public Markers Markers
		{
			get
			{
				return m_Markers;
			}

			set
			{
				m_Markers = value;
				m_Markers.UpdateBackpointers( this );
			}
		}

        [Description("Controls the interactivity of the data points.")]
		[Category("Attributes")]
  		public SeriesInteractivity Interactivity
		{
			get
			{
				return m_Interactivity;
			}

			set
			{
				m_Interactivity = value;
				m_Interactivity.UpdateBackpointers( this );
			}
		}
		#endregion

		#region Data Series
        [Description("Provides access to the Values data series.")]
        [Category("Data Series")]
  		public DataSeries Values
		{
			get
			{
				return m_Values;
			}

			set
			{
				// ReplaceDataSeries swaps the field by reference. A ReflectorReplicator then
				// updates backpointers from this series.
				DataSeries.ReplaceDataSeries( this, ref m_Values, value );
				ReflectorReplicator repRepli = new ReflectorReplicator();
				repRepli.UpdateBackpointers( this, this );
			}
		}

        [Description("Provides access to the labels data series.")]
        [Category("Data Series")]
		public DataSeries Labels
		{
			get
			{
				return m_Labels;
			}

			set
			{
				DataSeries.ReplaceDataSeries( this, ref m_Labels, value );
				ReflectorReplicator repRepli = new ReflectorReplicator();
				repRepli.UpdateBackpointers( this, this );
			}
		}

        [Description("Controls the total value format")]
        [Category("Formatting")]
		public ValueFormatting TotalValueFormat
		{
			get
			{
				return m_TotalValueFormat;
			}

			set
			{
				m_TotalValueFormat = value;
			}
		}

        [Description("Controls the percent value format")]
        [Category("Formatting")]
		public ValueFormatting PercentValueFormat
		{
			get
			{
				return m_PercentValueFormat;
			}

			set
			{
				m_PercentValueFormat = value;
			}
		}

        [Description("Controls the cumulative value format")]
        [Category("Formatting")]
		public ValueFormatting CumulativeValueFormat
		{
			get
			{
				return m_CumulativeValueFormat;
			}

			set
			{
				m_CumulativeValueFormat = value;
			}
		}

        [Description("Controls the index value format")]
        [Category("Formatting")]
		public ValueFormatting IndexValueFormat
		{
			get
			{
				return m_IndexValueFormat;
			}

			set
			{
				m_IndexValueFormat = value;
			}
		}

		/// <summary>
		/// Every Add overload appends a value. The longer overloads also append a label. A null
		/// fill effect or line properties argument is skipped, so those lists can end up with fewer
		/// entries than Values.
		/// </summary>
		public void Add( double dValue )
		{
			m_Values.Add( dValue );
		}
		public void Add( double dValue, string sLabel )
		{
			m_Values.Add( dValue );
			m_Labels.Add( sLabel );
		}
		public void Add( double dValue, string sLabel, FillEffect fe )
		{
			m_Values.Add( dValue );
			m_Labels.Add( sLabel );
            
			if( fe != null )
				m_Appearance.FillEffects.Add( fe );
		}
		public void Add( double dValue, string sLabel, FillEffect fe, LineProperties lp )
		{
			m_Values.Add( dValue );
			m_Labels.Add( sLabel );

			if( fe != null )
				m_Appearance.FillEffects.Add( fe );

			if( lp != null )
				m_Appearance.LineProperties.Add( lp );
		}

		/// <summary>
		/// Each list is added only if IsDataSeriesIncluded passes for its mask. They are added in a
		/// fixed order: values, labels, fill effects, line properties, tooltips, cursors,
		/// open-in-new-window, then URLs.
		/// </summary>
		public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection coll = new DataSeriesCollection();

			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Values ) )
			{
				coll.Add( Values );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Labels ) )
			{
				coll.Add( Labels );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.FillEffects ) )
			{
				coll.Add( m_Appearance.FillEffects );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.LineProperties ) )
			{
				coll.Add( m_Appearance.LineProperties );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Tooltips ) )
			{
				coll.Add( m_Interactivity.Tooltips );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Cursors ) )
			{
				coll.Add( m_Interactivity.Cursors );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.OpenInNewWindow ) )
			{
				coll.Add( m_Interactivity.OpenInNewWindow );
			}
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.URLs ) )
			{
				coll.Add( m_Interactivity.URLs );
			}

			// A collection that is not aligned is returned unchanged unless forceAlign is set.
			if( !coll.IsAligned() )
			{
				if( forceAlign )
				{
					coll.Align();
				}
			}

			return coll;
		}

		/// <summary>
		/// Returns an empty string for a null format. The &lt;value&gt;, &lt;label&gt; and
		/// &lt;index&gt; tags are always replaced. The tags that need computing are handled only
		/// when they appear in the format.
		/// </summary>
		internal override string GetFormattedString( int index, string sFormatString ) // virtual
		{
			if( sFormatString == null )
				return string.Empty;

			string sFormat = sFormatString;
			ReplaceFormatCommandSeries( "<value>", m_Values, index, ref sFormat );
			ReplaceFormatCommandSeries( "<label>", m_Labels, index, ref sFormat );
			ReplaceFormatCommandValue( "<index>", index, m_IndexValueFormat, ref sFormat );
		
			if( sFormat.IndexOf( "<total>" ) != -1 )
			{
				ReplaceFormatCommandValue( "<total>", m_dTotal, m_TotalValueFormat, ref sFormat );
			}

			if( sFormat.IndexOf( "<percent>" ) != -1 )
			{
				// The percent is a fraction of m_dTotal, so a value of 25 with a total of 200
				// gives 0.125, which the Percent format then displays. m_dTotal is refreshed only
				// in BeforeRender.
				double dPercent = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( index ) ) / m_dTotal;
				ReplaceFormatCommandValue( "<percent>", dPercent, m_PercentValueFormat, ref sFormat );
			}

			if( sFormat.IndexOf( "<cumulative>" ) != -1 )
			{
				// Adds up the values from 0 to index that have the same sign as the current value.
				// A current value of zero counts with the negatives. For values 3, -2, 5: index 2
				// gives 3 + 5 = 8, and index 1 gives -2.
				double dCumul = 0;
				double dCurVal = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( index ) );

				for( int i = 0; i <= index; i++ )
				{
					if( dCurVal > 0 )
					{
						if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( i ) ) > 0 )
							dCumul += Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( i ) );
					}
					else
					{
						if( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( i ) ) < 0 )
							dCumul += Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( i ) );
					}
				}
				ReplaceFormatCommandValue( "<cumulative>", dCumul, m_CumulativeValueFormat, ref sFormat );
			}

			return sFormat;
		}
		#endregion

		internal DataSeries m_Labels;
		internal DataSeries m_Values;
		/// <summary>
		/// The sum of all values, recomputed by BeforeRender on each render.
		/// </summary>
		[NonSerialized] internal double m_dTotal;

		internal ValueFormatting m_TotalValueFormat;
		internal ValueFormatting m_PercentValueFormat;
		internal ValueFormatting m_CumulativeValueFormat;
		internal ValueFormatting m_IndexValueFormat;

		/// <summary>
		/// In DifferentAppearance and Normal modes, the empty point is rendered like any other
		/// point. In Marker mode only the empty-points marker is drawn. It is skipped on the
		/// wrapped last category and when the point asks to skip its empty marker.
		/// </summary>
		virtual internal void RenderEmptyDataPoint() // virtual
		{
			switch( m_EmptyDataPointsAppearance.Mode )
			{
				case( EmptyDataPointsAppearanceMode.DifferentAppearance ):
				case( EmptyDataPointsAppearanceMode.Normal ):
					RenderNormalDataPoint();
					break;
				case( EmptyDataPointsAppearanceMode.Marker ):
					if( !m_bLastCategory && !m_CurDataPoint.m_bMustSkipEmptyMarker )
					{
						RenderMarker( m_CurDataPoint, m_EmptyDataPointsAppearance.m_Markers );
					}
					break;
				default:
                    System.Diagnostics.Debug.Assert( false, "new mode?" );
					break;
			}
		}
		virtual internal void RenderNormalDataPoint() // virtual
		{
			// When m_bLastCategory is set, the current point is the first category seen again
			// after wrapping. It was already drawn, so only its closing segment matters.
			if( m_bLastCategory )
				return;

			if( !m_CurDataPoint.m_bMustSkipMarker )
			{
				RenderMarker( m_CurDataPoint );
			}

			if( !m_CurDataPoint.m_bMustSkipDataPoint )
			{
				RenderDataPoint();
				RenderDataLabel( m_CurDataPoint );
			}
		}

		/// <summary>
		/// m_nCurCategory is the category being processed. m_bLastCategory is set once the walk has
		/// wrapped past the last category.
		/// </summary>
		[NonSerialized] protected int m_nCurCategory;
		[NonSerialized] protected bool m_bLastCategory;

		/// <summary>
		/// These say whether the previous, current and next data points passed CanRenderDataPoint.
		/// A segment is drawn only when both the previous and the current point are valid.
		/// </summary>
		[NonSerialized] protected bool m_bValidPrevDataPoint;
		[NonSerialized] protected bool m_bValidCurDataPoint;
		[NonSerialized] protected bool m_bValidNextDataPoint;

		/// <summary>
		/// Tells CalculateAndRenderSegment whether Calculate has already run for the current point
		/// in this step.
		/// </summary>
		[NonSerialized] private bool m_bCurDPCalculated;

		[NonSerialized][ChildField] internal NSegment m_Segment;


		protected int GetFirstCategory()
		{
			// No values means -1, which ends the render loop at once.
			if( GetCategoriesCount() == 0 )
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Steps forward and wraps to the first category, setting lastCategory when it wraps. With
		/// 3 categories: 0→1 and 1→2 clear the flag, and 2→0 sets it. With 0 categories it returns
		/// -1 with the flag set.
		/// </summary>
		protected int GetNextCategory( int nCurCategory, ref bool lastCategory )
		{
			nCurCategory++;
			if( !( nCurCategory < GetCategoriesCount() ) )
			{
				nCurCategory = GetFirstCategory();
				lastCategory = true;
			}
			else
				lastCategory = false;

			return nCurCategory;
		}

		virtual internal void CalculateAndRenderDataPoint() // virtual
		{
			m_bCurDPCalculated = false;

			m_CurDataPoint.PrepareForCalculation( m_nCurCategory );

			// A point that cannot be rendered is marked invalid, so the segments on either side of
			// it are skipped.
			if( !m_CurDataPoint.CanRenderDataPoint() )
			{
				m_bValidCurDataPoint = false;
				return;
			}
			m_bValidCurDataPoint = true;

			m_CurDataPoint.CalculateForAppearance();
			// If DetermineAppearance fails, the point stays valid but is not calculated or drawn.
			// The segment step then calls Calculate itself if it needs the point.
			if( !m_CurDataPoint.DetermineAppearance() )
				return;

			m_CurDataPoint.Calculate();
			m_bCurDPCalculated = true;

			m_Scene.SetEventSink( m_Interactivity, m_nCurCategory );

			if( m_CurDataPoint.IsDataPointEmpty() )
			{
				RenderEmptyDataPoint();
			}
			else
			{
				RenderNormalDataPoint();
			}
		}
		virtual internal void CalculateAndRenderSegment() // virtual
		{
			// A segment needs valid previous and current points. In Marker mode an empty segment
			// is skipped. The event sink uses the previous point's index, so a hit on a segment
			// reports its starting point.
			if( m_Segment == null )
				return;

			if( !( m_bValidPrevDataPoint && m_bValidCurDataPoint ) )
				return;

			m_Segment.SetCurPrevDataPoints( m_CurDataPoint, m_PrevDataPoint );

			if( m_Segment.IsSegmentEmpty() && ( m_EmptyDataPointsAppearance.m_Mode == EmptyDataPointsAppearanceMode.Marker ) )
				return ;

			if( !m_Segment.DetermineAppearance() )
				return;

			if( !m_bCurDPCalculated )
			{
				m_CurDataPoint.Calculate();
			}

			m_Scene.SetEventSink( m_Interactivity, m_PrevDataPoint.m_nIndex );

			if( m_bLastCategory )
			{
				RenderFirstLastSegment();
			}
			else
			{
				RenderCurPrevSegment();
			}
		}
		virtual internal void RenderDataPoint() // virtual
		{
		}
		virtual internal void RenderCurPrevSegment() // virtual
		{
		}
		virtual internal void RenderFirstLastSegment() // virtual
		{
		}

		#region Rendering
		internal override void Render( ChartControlScene scene, RenderMode rm )
		{
			base.Render( scene, rm );

			if( !BeforeRender() )
				return;

			// m_NextDataPoint is a clone, so it can be prepared for the next category without
			// disturbing the current point.
			m_NextDataPoint = (NDataPoint)m_CurDataPoint.Clone();
			// When several passes are needed, the loop runs 6 times and casts the pass number to
			// SeriesRenderPass.
			int nRepeatCount = NeedMultipleRenderPass() ? 6 : 1;
			for( int i = 0; i < nRepeatCount; i++ )
			{
				m_SeriesRenderPass = (SeriesRenderPass)i;
				m_bFirstSeriesRenderPass = ( i == 0 );
				m_nCurCategory = GetFirstCategory();
				m_bLastCategory = false;
		
				m_bValidCurDataPoint = false;
				m_bValidPrevDataPoint = false;
				m_bValidNextDataPoint = false;

			
				// Trace with 3 categories. Category 0 draws its point, but there is no segment yet
				// because there is no valid previous point. Category 1 draws its point and segment
				// 0–1, and category 2 draws its point and segment 1–2. Then GetNextCategory
				// returns 0 with m_bLastCategory set. In that last pass the point is not redrawn,
				// segment 2–0 goes through RenderFirstLastSegment, and the loop breaks.
				while( m_nCurCategory != -1 )
				{
					bool bLastCategory = false;
					int nNextCategory = GetNextCategory( m_nCurCategory, ref bLastCategory );

					// The next point is valid only when the next category did not wrap back to the
					// start.
					m_bValidNextDataPoint = !bLastCategory;
					if( m_bValidNextDataPoint )
					{
						m_NextDataPoint.PrepareForCalculation( nNextCategory );
					}

					CalculateAndRenderDataPoint();
					CalculateAndRenderSegment();

					if( m_PrevDataPoint != null )
					{
						// Swapping the two objects avoids allocating new ones. The old previous
						// point becomes the current one, and PrepareForCalculation overwrites it
						// in the next step.
						NDataPoint dptmp = m_PrevDataPoint;
						m_PrevDataPoint = m_CurDataPoint;
						m_CurDataPoint = dptmp;

						m_bValidPrevDataPoint = m_bValidCurDataPoint;
					}

					if( m_bLastCategory )
						break;

					m_nCurCategory = GetNextCategory( m_nCurCategory, ref m_bLastCategory );
				}
			}
		}

		internal override bool BeforeRender()
		{
			if( !base.BeforeRender() )
				return false;

            // Sums indices 0 to Count-1 with the SUM evaluator. With no values, the total is 0.
            if (m_Values.Count != 0)
            {
                DataSeriesSubset subset = new DataSeriesSubset();
                subset.AddRange(0, m_Values.Count - 1);
                m_dTotal = m_Values.Evaluate("SUM", subset);
            }
            else
                m_dTotal = 0.0;

			return true;
		}
		#endregion

		internal override object GetMinValue( DimensionType DimType, int nAxisId )
		{
			// DBNull is returned only for an unknown dimension. X starts at 0, Y uses the smallest
			// value, and Z uses this series' index.
			object oValue = System.DBNull.Value;

			switch( DimType )
			{
				case( DimensionType.XDimension ):
					oValue = 0;
					break;

				case( DimensionType.YDimension ):
					oValue = m_Values.GetMinValueDbl();
					break;

				case( DimensionType.ZDimension ):
					oValue = GetSeriesIndex();
					break;

				default:
					System.Diagnostics.Debug.Assert( false, "New dimension?" );
					break;
			}

			return oValue;
		}

		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			// With 5 values, the X range is 0..5. Z extends from the series index by the series
			// span.
			object oValue = 0;

			switch( DimType )
			{
				case( DimensionType.XDimension ):
					oValue = GetCategoriesCount();
					break;

				case( DimensionType.YDimension ):
					oValue = m_Values.GetMaxValueDbl();
					break;

				case( DimensionType.ZDimension ):
					oValue = GetSeriesIndex() + GetSeriesSpan(); 
					break;

				default:
					System.Diagnostics.Debug.Assert( false, "New dimension?" );
					break;
			}

			return oValue;
		}

		internal override int GetCategoriesCount()
		{
			return m_Values.Count;
		}


		internal virtual void PopulateLegendWithRegularDataPoint() // virtual
		{
			LegendMarkShape markshape = GetLegendMarkShape();
			LegendDataItem item = new LegendDataItem( markshape );

			bool bMarkers = m_Markers.Visible && SupportsMarkers();

			// Appearance is computed unless markers are shown without a legend line, because then
			// only the marker's own border and fill are used. This reads m_CurDataPoint, which
			// PopulateLegendDataPoints has already prepared for the category.
			bool bMustCalcAppearance = !( bMarkers && !HasLegendLine() );
			if( bMustCalcAppearance )
			{
				m_CurDataPoint.CalculateForAppearance();
				m_CurDataPoint.DetermineAppearance();
			}

			GetLegendLineInfo( out item.m_LineProps );

			if( markshape != LegendMarkShape.None )
			{
				if( bMarkers )
				{
					item.m_MarkLineProps = m_Markers.Border;
					item.m_MarkFillEffect = m_Markers.FillEffect;
				}
				else
				{
					item.m_MarkLineProps = m_CurDataPoint.m_LineProps;
					item.m_MarkFillEffect = m_CurDataPoint.m_FillEffect;
				}
			}

			item.Text = GetFormattedString( m_CurDataPoint.m_nIndex, this.Legend.m_sFormat );

			m_Chart.m_Legend.Data.Items.AddEx( item );
		}
		virtual internal bool PopulateLegendWithEmptyDataPoint() // virtual
		{
			LegendMarkShape markShape = GetLegendMarkShape();
			LegendDataItem item = null;
			// Returns true to tell the caller to add a regular item instead. In Marker mode it
			// adds an empty-marker item with zero line width and returns false.
			switch( EmptyDataPointsAppearance.Mode )
			{
				case( EmptyDataPointsAppearanceMode.Marker ):
					markShape = GetShapeFromPointStyle( EmptyDataPointsAppearance.Markers.Style );
					item = new LegendDataItem( markShape );
					item.m_MarkFillEffect = EmptyDataPointsAppearance.Markers.FillEffect;
					item.m_MarkLineProps = EmptyDataPointsAppearance.Markers.Border;
					item.m_LineProps.Width = 0;
					break;

				case( EmptyDataPointsAppearanceMode.DifferentAppearance ):
				case( EmptyDataPointsAppearanceMode.Normal ):
					return true;
			}

			item.Text = GetFormattedString( m_CurDataPoint.m_nIndex, this.Legend.m_sFormat );

			m_Chart.m_Legend.Data.Items.AddEx( item );

			return false;
		}

		internal override void PopulateLegendDataPoints()
		{
			bool bPopulateRegular = false;

			// Points that cannot be rendered are skipped. An empty point in Marker mode gets only
			// the empty-marker item. All other points fall through to a regular item.
			for( int i = 0; i < GetCategoriesCount(); i++ )
			{
				bPopulateRegular = true;
				
				m_CurDataPoint.PrepareForCalculation( i );
				if( !m_CurDataPoint.CanRenderDataPoint() )
					continue;

				if( m_CurDataPoint.IsDataPointEmpty() )
				{
					bPopulateRegular = PopulateLegendWithEmptyDataPoint();
				}

				if( !bPopulateRegular )
					continue;

				PopulateLegendWithRegularDataPoint();
			}
		}

		internal override void SetDataSeries( DataSeriesCollection col )
		{
			// Each series is routed by its exact mask to the matching property setter, so the
			// setters' backpointer updates run. A mask with no match is ignored, and a later
			// series with the same mask replaces an earlier one.
			foreach( DataSeries ds in col )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.Values )
				{
					this.Values = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.Labels )
				{
					this.Labels = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.FillEffects )
				{
					this.Appearance.FillEffects = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.LineProperties )
				{
					this.Appearance.LineProperties = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.Tooltips )
				{
					this.Interactivity.Tooltips = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.Cursors )
				{
					this.Interactivity.Cursors = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.OpenInNewWindow )
				{
					this.Interactivity.OpenInNewWindow = ds;
				}
				else if( ds.m_DataSeriesMask == DataSeriesMask.URLs )
				{
					this.Interactivity.URLs = ds;
				}
			}
		}
	}
}
