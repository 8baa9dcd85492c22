using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using Xceed.Chart.Utilities;

using Xceed.Chart.Core;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Xceed.Chart.Core{
  /// <summary>
  /// Scale for axes that count series or categories: data point i sits at scale value i, so labels
  /// and ticks are indexed by position, not by data value.
  /// </summary>
  [ Serializable, ClassInterface(ClassInterfaceType.AutoDual), TypeConverter(typeof(ExpandableObjectConverter))]
  ///<summary>Defines the scale of the Dimension axis. Derives from AxisScale.</summary>
  public sealed class AxisScaleDimension : AxisScale{

    /// <summary>
    /// Values below 1 are raised to 1 by the setters, which keeps the tick and label loops stepping
    /// forward.
    /// </summary>
    internal int m_nNumberOfDataPointsBetweenTicks;
    internal int m_nNumberOfDataPointsBetweenLabels;
    internal bool m_bDisplayDataPointsBetweenTicks;
    // cached value, for one render
    [ NonSerialized()]
    internal int m_nDimensionCount;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AxisScaleDimension()
    {
      // Default is a tick and a label at every data point.
      m_nNumberOfDataPointsBetweenTicks = 1;
      m_nNumberOfDataPointsBetweenLabels = 1;
      m_bDisplayDataPointsBetweenTicks = true;
    }
    public override void UpdateBackpointers(IRebindableParent parent) {
      base.UpdateBackpointers (parent);
      // Ticks start at zero and the range is not rounded outward, so the tick positions line up
      // with whole data point indexes.
      m_MajorTickCalc.SetOrigin(false, 0.0);
      m_MajorTickCalc.SetRangeModifiers(false, false);
    }

    /// <summary>
    /// Specifies the number of data points that lay between two data ticks.
    /// </summary>
    [Description("Controls the number of data points that lay between two data ticks"), Category("Ticks")]
    public int NumberOfDataPointsBetweenTicks
    {
      get { return m_nNumberOfDataPointsBetweenTicks; }
      set { if(value<1) m_nNumberOfDataPointsBetweenTicks = 1; else m_nNumberOfDataPointsBetweenTicks = value; }
    }

    /// <summary>
    /// Specifies the number of data points that lay between two labels.
    /// </summary>
    [Category("Ticks"), Description("Controls the number of data points that lay between two labels")]
    public int NumberOfDataPointsBetweenLabels
    {
      get { return m_nNumberOfDataPointsBetweenLabels; }
      set { if(value<1) m_nNumberOfDataPointsBetweenLabels = 1; else m_nNumberOfDataPointsBetweenLabels = value; }
    }

    ///<summary>Determines whether dimensions (<c>data point values</c>) are displayed between the <c>tick marks</c> (<c>true</c>) or whether they're only displayed at evenly spaced ticks (<c>false</c>).</summary>
    [Category("Ticks"), Description("Controls the position of the data point relative to the tick positions")]
    public bool DisplayDataPointsBetweenTicks
    {
      get { return m_bDisplayDataPointsBetweenTicks; }
      set { m_bDisplayDataPointsBetweenTicks = value; }
    }

    /// <summary>
    /// Order matters: min and max come first, the ruler is calculated on them, series inflate
    /// widens the range, and ticks are then built on the final range.
    /// </summary>
    internal override void Calculate()
    {
      CalculateMinMax();

      m_Axis.Ruler.Calculate();
      InflateWithSeries();
      
      CalculateMajorTicks();
      CalculateMinorTicks();
      
    }

    internal override void RenderTexts()
    {
      // Label distance from the axis; it is made negative for the front-left, front-bottom and
      // bottom-right positions.
      float dOffset = 0.5f;
      int nTick;
      // only if the data point are not rendered and
      // if the outer ticks are visible
      if(!m_bDisplayDataPointsBetweenTicks && m_Axis.m_OuterTickLineProps.CanRender())
      {
        // we add the outer tick length
        dOffset+=m_Axis.m_fOuterTickLength;
      }
      // for axis box, we must add half the line width.
      if(m_Axis.m_AxisStyle!=AxisStyle.Line)
        dOffset+=m_Axis.m_fWidth/2.0f;

      switch (m_Axis.m_PredefinedPos)
      {
        case AxisPredefinedPosition.FrontLeft:
        case AxisPredefinedPosition.FrontBottom:
        case AxisPredefinedPosition.BottomRight:
          dOffset=-dOffset;
          break;
      }

      if(m_bAutoLabels)
      {
        // Label text is the zero-based index itself, e.g. 4 points with 2 between labels gives
        // labels "0" and "2".
        for(nTick=0; nTick<m_nDimensionCount; nTick+=m_nNumberOfDataPointsBetweenLabels)
        {
          m_Axis.RenderText(nTick, nTick, nTick.ToString(), dOffset);
        }
      }
      else
      {
        // Stops at the shorter of the manual label list and the point count, so extra manual
        // labels are ignored and missing ones leave points unlabelled.
        for(nTick=0; nTick<Math.Min(m_Axis.m_arrManualLabels.Count, m_nDimensionCount); nTick+=m_nNumberOfDataPointsBetweenLabels)
        {
          m_Axis.RenderText(nTick, nTick, (string)m_Axis.m_arrManualLabels[nTick], dOffset);
        }
      }

    }


    // calculation
    internal void CalculateMinMax()
    {
      m_dMin = 0.0;
      m_dMax = 0.0;

      TypedArrayList arrSeries;
      int nCount = 0;
      SeriesBase series;
      int i;

      // Vertical axes count levels, horizontal axes count categories (largest over the series on
      // this axis); depth counts every series in the chart.
      switch(m_Axis.m_AxisOrientation)
      {
        case AxisOrientation.Vertical:
          nCount = 0;
          arrSeries = new TypedArrayList(typeof(int));
          m_Axis.m_Chart.Axes.GetAllSeriesForAxis(m_Axis.m_nAxisId, ref arrSeries);
          for(i=0; i<arrSeries.Count; ++i) 
          {
            series = m_Axis.m_Chart.m_Series[(int)arrSeries[i]];
            if(nCount<series.GetLevelsCount()) nCount = series.GetLevelsCount();
          }
          break;
        case AxisOrientation.Horizontal:
          nCount = 0;
          arrSeries = new TypedArrayList(typeof(int));
          m_Axis.m_Chart.Axes.GetAllSeriesForAxis(m_Axis.m_nAxisId, ref arrSeries);
          for(i=0; i<arrSeries.Count; ++i) 
          {
            series = m_Axis.m_Chart.m_Series[(int)arrSeries[i]];
            if(nCount<series.GetCategoriesCount()) nCount = series.GetCategoriesCount();
          }
          break;
        case AxisOrientation.Depth:
          nCount = m_Axis.m_Chart.Series.GetSeriesCount();
          break;
        default:
          System.Diagnostics.Debug.Assert(false, "new axis orientation?");
          break;
      }

      // With 5 points the range is 0..4, or -0.5..4.5 when points are centred between ticks.
      if(nCount>1)
      {
        m_dMax = nCount-1;
        if(m_bDisplayDataPointsBetweenTicks)
        {
          // we must shift the min and max by .5
          // we extend the maximum
          m_dMax+=0.5;
          m_dMin-=0.5;
        }
     }
      else 
      {
        // Zero or one point always gives -0.5..0.5 so the scale never has zero width.
        m_dMax = 0.5;
        m_dMin = -0.5;
      }

      // Stored for this render; the tick range and label loop depend on it.
      m_nDimensionCount = nCount;

    }

    internal void InflateWithSeries()
    {
      // Inflate
      NInflateInfo inflateInfo = new NInflateInfo();
      GetInflateInfo(ref inflateInfo);
      if(!inflateInfo.HasInflate())
        return;

      double dSizeMin=0;
      double dSizeMax=0;

      inflateInfo.GetSizeMinMaxInflate(m_Axis, ref dSizeMin, ref dSizeMax);

      // Each side uses the larger of the size-based inflate and the scale inflate.
      if(inflateInfo.m_dScaleMin > dSizeMin)
        dSizeMin = inflateInfo.m_dScaleMin;

      if(inflateInfo.m_dScaleMax > dSizeMax)
        dSizeMax = inflateInfo.m_dScaleMax;

      m_dMin -= dSizeMin;
      m_dMax += dSizeMax;
    }

    internal void CalculateMajorTicks()
    {
      if(m_bDisplayDataPointsBetweenTicks)
      {
        // we shift the min and max by .5
        // we extend the maximum
        // we already shift the min and max by .5 in CalculateMinMax
        m_MajorTickCalc.SetRange(-.5, m_nDimensionCount-.5);
      }
      else
      {
        // Ticks fall on the points themselves, 0..count-1.
        m_MajorTickCalc.SetRange(0, m_nDimensionCount-1);
      }
      m_MajorTickCalc.SetStep(m_nNumberOfDataPointsBetweenTicks);
      // calculate
      m_MajorTickCalc.Calculate();
    }


    internal void CalculateMinorTicks()
    {
      // calculate
      m_MinorTickCalc.SetDensity(m_nMinorTickCount);
      m_MinorTickCalc.Calculate();
    }
  }
}
