namespace Xceed.Chart.Core
{
	/// <summary>
	/// The LineSeries class represents the line series available in the control. 
	/// This class defines properties specific to lines. Look at class XYScatterSeries 
	/// for generic properties.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public sealed class LineSeries : Xceed.Chart.Core.XYScatterSeries
	{
		#region Private Data Members

		internal Xceed.Chart.Core.LineSeriesStyle m_LineStyle = Xceed.Chart.Core.LineSeriesStyle.Line;
		internal Xceed.Chart.Core.MultiLineMode m_MultiLineMode = Xceed.Chart.Core.MultiLineMode.Series;

		internal int m_nDepthPercent = 50;
		internal Xceed.Chart.Standard.FillEffect m_LineFillEffect;
		internal Xceed.Chart.Standard.LineProperties m_LineBorder;

		// Not serialized members
		[System.NonSerialized()]
		[Xceed.Chart.Utilities.ChildField]
		internal Xceed.Chart.Core.NLineGroup m_LineGroup = null;

		[System.NonSerialized()]
		internal int m_nLineIndexInGroup = 0;

		#endregion

		#region Construction/Destruction

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		public LineSeries()
		{
			LineStyle = Xceed.Chart.Core.LineSeriesStyle.Line;

			// These are initialized in the constructor so the designer serializes them for the visible chart object
			m_LineFillEffect = new Xceed.Chart.Standard.FillEffect();
			m_LineFillEffect.SetSolidColor( System.Drawing.Color.Red );
			m_LineBorder  = new Xceed.Chart.Standard.LineProperties();
		}

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			if( m_LineGroup == null )
				m_LineGroup = new Xceed.Chart.Core.NLineGroup();

			if( m_CurDataPoint == null )
				m_CurDataPoint = new Xceed.Chart.Core.NLineDataPoint();

			if( m_PrevDataPoint == null )
				m_PrevDataPoint = new Xceed.Chart.Core.NLineDataPoint();

			if( m_Segment == null )
				m_Segment = new Xceed.Chart.Core.NSegment();
		}

		#endregion

		#region Base overrides

		internal override string GetSeriesTypeStr()
		{
			return "Line";
		}

		internal override Xceed.Chart.Core.SeriesType GetSeriesType()
		{
			return Xceed.Chart.Core.SeriesType.Line;
		}
	
		internal override string GetFormattedString( int index, string sFormatString )
		{
			string sFormat;

			if( sFormatString == null )
				return string.Empty;

			sFormat = sFormatString;

			// update the type points according to the values
			if( StackGroup.m_arrSeries.Count > 1 )
			{
				double fPositiveTotalY = 0;
				double fNegativeTotalY = 0;
				double fPercent;
				double fCumulative;
				double fDataYValue;
			
				fDataYValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( index ) );
				StackGroup.GetPosNegSumForCategory( index, ref fPositiveTotalY, ref fNegativeTotalY );
				double fTotal = ( fDataYValue >= 0 ) ? fPositiveTotalY : fNegativeTotalY;
				fPercent = fDataYValue / fTotal;

				StackGroup.GetPosNegSumForCategoryUptoIndex( index, m_nLineIndexInGroup, ref 
					fPositiveTotalY, ref fNegativeTotalY );

				fCumulative = ( fDataYValue >= 0 ) ? fPositiveTotalY : fNegativeTotalY;
				fCumulative += fDataYValue;

				ReplaceFormatCommandValue( "<total>", fTotal, m_TotalValueFormat, ref sFormat );
				ReplaceFormatCommandValue( "<percent>", fPercent, m_PercentValueFormat, ref sFormat );
				ReplaceFormatCommandValue( "<cumulative>", fCumulative, m_CumulativeValueFormat, ref sFormat );
			}		

			sFormat = base.GetFormattedString( index, sFormat );

			return sFormat;
		}

		internal override object GetMinValue( Xceed.Chart.Core.DimensionType DimType, int nAxisId )
		{
			if( DimType == Xceed.Chart.Core.DimensionType.YDimension )
			{
				object val = m_LineGroup.m_StackGroup.GetMinValue();
				return val;
			}

			return base.GetMinValue( DimType, nAxisId );
		}
		
		internal override object GetMaxValue( Xceed.Chart.Core.DimensionType DimType, int nAxisId )
		{
			if( DimType == Xceed.Chart.Core.DimensionType.YDimension )
			{
				object val = m_LineGroup.m_StackGroup.GetMaxValue();
				return val;
			}

			return base.GetMaxValue( DimType, nAxisId );
		}

		internal override void GetInflateMinMax( Xceed.Chart.Core.Axis axis, Xceed.Chart.Core.NInflateInfo info )
		{
			info.Reset();

			if( !m_bInflateMargins )
				return;

			if( m_Markers.Visible )
			{
				info.InflateWithSizeWidth( axis, m_Markers.m_fWidth );
				info.InflateWithSizeHeight( axis, m_Markers.m_fHeight );
			
				if( !m_Markers.AutoDepth )
				{	
					info.InflateWithSizeDepth( axis, m_Markers.m_fDepth );
				}
			}
			
			if( m_LineStyle != Xceed.Chart.Core.LineSeriesStyle.Line )
			{	
				info.InflateWithPercentDepth( axis, this, m_nDepthPercent );
			}
		}

		internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			switch( m_MultiLineMode )
			{
				case Xceed.Chart.Core.MultiLineMode.Series:
				case Xceed.Chart.Core.MultiLineMode.Overlaped:
				{
					rMin -= 1;
					rMax += 1;
					break;
				}

				case Xceed.Chart.Core.MultiLineMode.Stacked:
				{
					rMax += 1;
					break;
				}
			}
		}
	
		internal override int GetSeriesIndex()
		{
			if( m_MultiLineMode == Xceed.Chart.Core.MultiLineMode.Series )
				return base.GetSeriesIndex();
	
			int nInd = m_SeriesCollection.GetIndexFromSeries( this ); 
			for ( nInd = nInd - 1; nInd >= 0; nInd-- )
			{
				Xceed.Chart.Core.SeriesBase series = m_SeriesCollection[ nInd ];
				if ( (series.GetSeriesType() != Xceed.Chart.Core.SeriesType.Line ) )
				{
					continue;
				}
						
				Xceed.Chart.Core.LineSeries l = (Xceed.Chart.Core.LineSeries ) series;
				if ( l.MultiLineMode != Xceed.Chart.Core.MultiLineMode.Series )
					continue ;
							
				return l.GetSeriesIndex();
			}

#if DEBUG
			System.Diagnostics.Debug.Assert( false, "A previous line with Series type was not found?" );
#endif
			return -1;
		}

		internal override int GetSeriesSpan()
		{
			if( m_MultiLineMode == Xceed.Chart.Core.MultiLineMode.Series )
			{
				return m_LineGroup.IsGroupVisible() ? 1 : 0;
			}

			return 0;
		}

		internal override void RenderDataPoint()
		{
			// And if the line style and render mode permit
			if( ! ( !( m_LineStyle == Xceed.Chart.Core.LineSeriesStyle.Line && 
				m_RenderMode == Xceed.Chart.Standard.RenderMode.rmLines ) 
				|| !m_CurDataPoint.m_LineProps.CanRender() ) )
			{
				System.Drawing.Color color = m_CurDataPoint.m_LineProps.Color;

				// Draw the data point
				m_CurDataPoint.GetCenter( ref m_Scene.Point.v );

				m_Scene.Point.PointSize = (float)m_CurDataPoint.m_LineProps.Width;

				this.m_Scene.SetColorNF( ref color );
				m_Scene.Point.RenderBorder();
			}
		}
		
		internal override void RenderCurPrevSegment()
		{
			float width = 0;
			float depth;
			Xceed.Chart.GLCore.GLVector vecCenter1 = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector vecCenter2 = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector tempVec = new Xceed.Chart.GLCore.GLVector();

			switch(m_LineStyle)
			{
				case Xceed.Chart.Core.LineSeriesStyle.Line:
				{		
					// If the rendering technique allows it
					if( m_RenderMode == Xceed.Chart.Standard.RenderMode.rmLines )
					{
						// Segments width the specified colors
						m_PrevDataPoint.GetCenter( ref m_Scene.Line.v1 );
						m_CurDataPoint.GetCenter( ref  m_Scene.Line.v2 );

						Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Line,
							m_Segment.m_FillEffect, m_Segment.m_LineProps );
					}
					break;
				}
				
				case Xceed.Chart.Core.LineSeriesStyle.Tape:
				{
					depth = GetLineDepth();

					// Render a tape
					m_Scene.Quad2S.v1.SetXYZ( m_PrevDataPoint.GetXCenter(), m_PrevDataPoint.m_fYEnd, m_PrevDataPoint.GetZCenter() - depth/2 );
					m_Scene.Quad2S.v2.SetXYZ( m_PrevDataPoint.GetXCenter(), m_PrevDataPoint.m_fYEnd, m_PrevDataPoint.GetZCenter() + depth/2 );
					m_Scene.Quad2S.v3.SetXYZ( m_CurDataPoint.GetXCenter(), m_CurDataPoint.m_fYEnd, m_CurDataPoint.GetZCenter() + depth/2 );
					m_Scene.Quad2S.v4.SetXYZ( m_CurDataPoint.GetXCenter(), m_CurDataPoint.m_fYEnd, m_CurDataPoint.GetZCenter() - depth/2 );

					Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Quad2S,
						m_Segment.m_FillEffect, m_Segment.m_LineProps );
					break;
				}

				case Xceed.Chart.Core.LineSeriesStyle.Tube:
				{
					depth = GetLineDepth();

					m_PrevDataPoint.GetCenter( ref vecCenter2 );
					m_CurDataPoint.GetCenter( ref vecCenter1 );
					tempVec.Subtract( ref vecCenter2, ref vecCenter1 );
					width = tempVec.GetLength();

					// Render a cylinder
					m_Scene.BeginTransform();
					
					m_Scene.TwoPointTransform( ref vecCenter1, ref vecCenter2 );
					m_Scene.Cylinder.Center.SetXYZ( 0, 0, 0 );
					m_Scene.Cylinder.Dimensions.SetXYZ( depth, width, depth );

					Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Cylinder,
						m_Segment.m_FillEffect, m_Segment.m_LineProps );

					m_Scene.EndTransform();

					break;
				}

				case Xceed.Chart.Core.LineSeriesStyle.Ellipsoid:
				{
					depth = GetLineDepth();

					m_PrevDataPoint.GetCenter( ref vecCenter2 );
					m_CurDataPoint.GetCenter( ref vecCenter1 );
					tempVec.Subtract( ref vecCenter2, ref vecCenter1 );
					width = tempVec.GetLength();

					// Render a sphere
					m_Scene.BeginTransform();
					
					m_Scene.TwoPointTransform( ref vecCenter1, ref vecCenter2 );
					m_Scene.Sphere.Center.SetXYZ( 0, 0, 0 );
					m_Scene.Sphere.Dimensions.SetXYZ( depth, width, depth );

					Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Sphere,
						m_Segment.m_FillEffect, m_Segment.m_LineProps );

					m_Scene.EndTransform();
					break;
				}

				default:
				{
					System.Diagnostics.Debug.Assert( false, "New line Series style" );
					break;
				}
			}		
		}
	
		internal override void PopulateLegendSeries()
		{
			Xceed.Chart.Core.LegendDataItem legendItem = new Xceed.Chart.Core.LegendDataItem();

			legendItem.Text = m_sName;
			legendItem.MarkShape = GetLegendMarkShape();

			if( m_Markers.m_bVisible )
			{
				legendItem.m_MarkLineProps = m_Markers.Border;
				legendItem.m_MarkFillEffect = m_Markers.FillEffect;
				legendItem.m_LineProps= m_LineBorder;
			}
			else
			{
				switch( m_LineStyle )
				{
					case Xceed.Chart.Core.LineSeriesStyle.Line:
					{
						legendItem.m_LineProps = m_LineBorder;
						break;
					}
				
					case Xceed.Chart.Core.LineSeriesStyle.Tape:
					case Xceed.Chart.Core.LineSeriesStyle.Tube:
					case Xceed.Chart.Core.LineSeriesStyle.Ellipsoid:
					{
						legendItem.m_LineProps = new Xceed.Chart.Standard.LineProperties( 0, System.Drawing.Color.Black );
						break;
					}
				}

				legendItem.m_MarkLineProps = m_LineBorder;
				legendItem.m_MarkFillEffect = m_LineFillEffect;
			}

			m_Chart.m_Legend.Data.Items.AddEx( legendItem );
		}
		
		internal override Xceed.Chart.Core.LegendMarkShape GetLegendMarkShape()
		{
			if( m_Markers.m_bVisible )
				return GetShapeFromPointStyle( m_Markers.m_Style );
			else
			{
				if( m_LineStyle == Xceed.Chart.Core.LineSeriesStyle.Line )
					return Xceed.Chart.Core.LegendMarkShape.None;
				else
					return Xceed.Chart.Core.LegendMarkShape.Rectangle;
			}
		}

		internal override void GetLegendLineInfo( out Xceed.Chart.Standard.LineProperties lp )
		{
			if( m_LineStyle == Xceed.Chart.Core.LineSeriesStyle.Line || m_Markers.Visible )
			{
				lp = m_CurDataPoint.m_LineProps;
			}
			else
			{
				base.GetLegendLineInfo( out lp );
			}
		}

		internal override bool HasLegendLine()
		{
			return m_LineStyle == Xceed.Chart.Core.LineSeriesStyle.Line;
		}

		internal override bool SupportsMarkers()
		{
			return true;
		}
	
		internal override void PrepareForRender()
		{
			base.PrepareForRender();

			m_LineGroup.Rebuild( this, m_Chart.Series, ref m_nLineIndexInGroup );
		}

		#endregion
	
		#region Public Properties

		/// <summary>
		/// Gets/Sets the 'Line Style', which defines the 3D style of the series.
		/// </summary>
		[System.ComponentModel.Description("Controls the style of the lines.")]
		[System.ComponentModel.Category("Options")]
		public Xceed.Chart.Core.LineSeriesStyle LineStyle
		{
			get
			{
				return m_LineStyle;
			}

			set
			{
				m_LineStyle = value;
			}
		}

		/// <summary>
		/// Gets/Sets the line depth in percents.
		/// </summary>
		[System.ComponentModel.Category("Options")]
		[System.ComponentModel.Description("Controls the depth of the line in percents of the series depth when the LineStyle is set to Tape, Tube or Ellipsoid.")]
		public int DepthPercent
		{
			get
			{
				return m_nDepthPercent;
			}

			set
			{
				m_nDepthPercent = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the behavior of multiple lines contained in a chart with LineSeries
		/// </summary>
		[System.ComponentModel.Description("Controls the multi line mode of the line series.")]
		[System.ComponentModel.Category("Options")]
		public Xceed.Chart.Core.MultiLineMode MultiLineMode
		{
			get
			{
				return m_MultiLineMode;
			}

			set
			{
				// if new value is not MultiLineMode.Series, make sure a preceding
				// line series with MultiLineMode.Series exists
				if( value == Xceed.Chart.Core.MultiLineMode.Overlaped
					|| value == Xceed.Chart.Core.MultiLineMode.Stacked 
					|| value == Xceed.Chart.Core.MultiLineMode.StackedPercent )
				{
					int i, nSeries;
					nSeries = m_SeriesCollection.GetIndexFromSeries( this );
					// go back until I find a Line with a useful MultiLineMode
					for ( i = m_SeriesCollection.GetPrevFromType( Xceed.Chart.Core.SeriesType.Line, nSeries ); 
						i != -1; i = m_Chart.Series.GetPrevFromType( Xceed.Chart.Core.SeriesType.Line, i ) )
					{
						Xceed.Chart.Core.LineSeries l = (Xceed.Chart.Core.LineSeries ) m_SeriesCollection[i];
						if ( l.MultiLineMode == Xceed.Chart.Core.MultiLineMode.Series )
							break ;
					}
				
					if( i == -1 )
						throw new System.Exception( "Preceding series of type LineSeries with MultiLineMode set to Series was not found in the series collection" );
				}
				
				m_MultiLineMode = value;
			}
		}
		
		/// <summary>
		/// Gets the reference to the fill effect properties of the lines.
		/// </summary>
		[System.ComponentModel.Category("Ambient Apperance")]
		[System.ComponentModel.Description("Controls the fill effect applied on the lines.")]
		public Xceed.Chart.Standard.FillEffect LineFillEffect
		{
			get
			{
				return m_LineFillEffect;
			}

			set
			{
				m_LineFillEffect = value;
			}
		}

		/// <summary>
		/// Gets the reference to the borders of the lines.
		/// </summary>
		[System.ComponentModel.Category("Ambient Apperance")]
		[System.ComponentModel.Description("Controls the appearance of the line borders.")]
		public Xceed.Chart.Standard.LineProperties LineBorder
		{
			get
			{
				return m_LineBorder;
			}

			set
			{
				m_LineBorder = value;
			}
		}

		internal Xceed.Chart.Core.NStackGroup StackGroup
		{
			get
			{
				return m_LineGroup.m_StackGroup;
			}
		}
		#endregion

		#region Private Methods

		internal float GetLineDepth()
		{
			float fStart = 0;
			float fEnd = 0;

			m_DepthAxis.GetSeriesBeginEnd( GetSeriesIndex(), ref fStart, ref fEnd );
			return System.Math.Abs( fStart - fEnd ) * 
				(float)m_nDepthPercent / 100;
		}
		
		#endregion

	}
}
