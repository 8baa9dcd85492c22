/*
 * Computes a numeric axis scale. CalculateMinMax sets m_dMin and m_dMax, either from the custom
 * Min and Max or from the data ranges of the series bound to the axis. It gives a zero-width range
 * a nonzero width and keeps the minimum no larger than the maximum. InflateWithSeries then widens
 * both ends by the margins the series request, and InflateMinMaxWithMajorTicks can stretch the
 * range to cover a tick list. RenderTexts draws one label per major tick, either a formatted value
 * or a manual string, at an offset from the axis. The date-time scale derives from this class and
 * reuses these steps.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using Xceed.Chart.Utilities;

using Xceed.Chart.Core;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Xceed.Chart.Core{
  [ Serializable, ClassInterface(ClassInterfaceType.AutoDual)]
  ///<summary>Defines the scale of the Value axis. Derives from AxisScale.</summary>
  public class AxisScaleValue : AxisScale
  {
    /// <summary>
    /// Used by the date-time scale to choose between manual and calculated minor ticks.
    /// </summary>
    internal bool m_bAutoMinorTicks;

    /// <summary>
    /// A false flag makes the matching custom value replace that end of the data range; when both
    /// are false the custom values are used without looking at any series.
    /// </summary>
    internal bool m_bAutoMax;
    internal bool m_bAutoMin;

    /// <summary>
    /// Passed to the major tick calculator as range modifiers by the date-time scale.
    /// InflateMinMaxWithMajorTicks honours them only together with the matching auto flag.
    /// </summary>
    internal bool m_bRoundToTickMax;
    internal bool m_bRoundToTickMin;

    internal double m_dCustomMax;
    internal double m_dCustomMin;

    /// <summary>
    /// Upper limit handed to the step calculator when the date-time scale picks its step
    /// automatically.
    /// </summary>
    internal int m_nMaxTickCount;


    /// <summary>
    /// Not serialized, so it is null after deserialization until CreateNonSerializedObjects runs.
    /// </summary>
    [ NonSerialized()]
    [ ChildField()]
    internal NAxisStepCalculator m_StepCalc;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AxisScaleValue()
    {
  
      m_bAutoMinorTicks = true;
      m_bAutoMin = true;
      m_bAutoMax = true;

      m_bRoundToTickMax = true;
      m_bRoundToTickMin = true;

      m_nMaxTickCount = 10;
      m_bAutoLabels = true;
      m_bAutoMinorTicks = true;
      m_dCustomMin = 0.0;
      m_dCustomMax = 0.0;
    }
    public override void CreateNonSerializedObjects() {
      base.CreateNonSerializedObjects ();

      // Only created when missing, so repeated calls keep the existing calculator.
      if (m_StepCalc == null)
        m_StepCalc = new NAxisStepCalculator();
    }
    /// <summary>
    /// Specifies whether the minor ticks are automatically calculated.
    /// </summary>
    [Description("Specifies whether minor ticks are automatically generated."), Category("Ticks")]
    public bool AutoMinorTicks
    {
      get { return m_bAutoMinorTicks; }
      set { m_bAutoMinorTicks = value; }
    }

    [Category("Scale"), Description("When set to true, the component automatically determines the maximum of the axis scale. When set to false, the Max property specifies the maximum value of the axis scale.")]
    public bool AutoMax
    {
        get { return m_bAutoMax; }
        set { m_bAutoMax = value; }
    }

    [Category("Scale"), Description("When set to true the component automatically determines the minimum of the axis scale. When set to false the Min property specifies the minimum value of the axis scale.")]
    public bool AutoMin
    {
        get { return m_bAutoMin; }
        set { m_bAutoMin = value; }
    }
    
    /// <summary>
    /// Specifies the maximum of the axis scale when AutoMax is set to false.
    /// </summary>
    [Description("Specifies the maximal value of the axis when the AutoMax property is set to false."), Category("Scale")]
    public double Max
    {
      get { return m_dCustomMax; }
      set { m_dCustomMax = value; }
    }
    /// <summary>
    /// Specifies the minimum of the axis scale when AutoMin is set to false.
    /// </summary>
    [Category("Scale"), Description("Specifies the minimal value of the axis when the AutoMin property is set to false.")]
    public double Min
    {
      get{ return m_dCustomMin; }
      set{ m_dCustomMin = value; }
    }

    ///<summary>Specifies the maximum number of <c>major ticks</c> allowed on a scale when they are automatically calculated.</summary>
    [Description("Controls the density of the major ticks when they are automatically calculated."),
    Category("Ticks")]
    public int MaxTickCount
    {
        get { return m_nMaxTickCount; }
        set { m_nMaxTickCount = value; }
    }

    [Category("Scale"), Description("Specifies whether the scale should begin from an exact tick value.")]
    public bool RoundToTickMin
    {
      get{ return m_bRoundToTickMin; }
      set{ m_bRoundToTickMin = value; }
    }

    [Category("Scale"), Description("Specifies whether the scale should end on an exact tick value.")]
    public bool RoundToTickMax
    {
      get{ return m_bRoundToTickMax; }
      set{ m_bRoundToTickMax = value; }
    }

    internal override void RenderTexts()
    {
      double dTick;

      // The label offset starts at 0.5, adds the outer tick length when outer ticks render, and
      // adds half the axis width for non-line styles. With a tick length of 3, width 2 and a box
      // style it is 0.5 + 3 + 1 = 4.5, and at FrontLeft it becomes -4.5.
      float dOffset = 0.5f;
      if(m_Axis.m_OuterTickLineProps.CanRender())
      {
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

      // Automatic labels format each major tick value. Manual labels are paired with ticks by
      // index up to the shorter list, so 5 ticks and 3 labels render only 3 labels.
      if(m_bAutoLabels)
      {
        for(int i=0; i<m_arrMajorTicks.Count; ++i)
        {
          dTick = CommonFunctions.ToDouble(m_arrMajorTicks[i]);
          m_Axis.RenderText(i, dTick, (string)m_Axis.m_ValueFormat.FormatValue(dTick), dOffset);
        }
      }
      else
      {
        for(int i=0; i<Math.Min(m_Axis.m_arrManualLabels.Count, m_arrMajorTicks.Count); ++i)
        {
          dTick = CommonFunctions.ToDouble(m_arrMajorTicks[i]);
          m_Axis.RenderText(i, dTick, (string)m_Axis.m_arrManualLabels[i], dOffset);
        }
      }
    }


    //calc
    internal virtual void CalculateMinMax()
    {

      // When both ends are custom they are used as given and returned before the swap below, so no
      // series is queried.
      if(!m_bAutoMin && !m_bAutoMax)
      {
        m_dMin = m_dCustomMin;
        m_dMax = m_dCustomMax;
        return;
      }

      // Maps the axis orientation to the series dimension to query; an unknown orientation keeps
      // the X dimension.
      DimensionType desiredDimension = DimensionType.XDimension;
      switch (m_Axis.m_AxisOrientation)
      {
        case AxisOrientation.Horizontal:
          desiredDimension = DimensionType.XDimension;
          break;
        case AxisOrientation.Vertical:
          desiredDimension = DimensionType.YDimension;
          break;
        case AxisOrientation.Depth:
          desiredDimension = DimensionType.ZDimension;
          break;
        default:
          System.Diagnostics.Debug.Assert(false, "New dimension");
          break;
      }
      // Interrogate the series
      TypedArrayList arrSeries = new TypedArrayList(typeof(int));
      m_Axis.m_Chart.Axes.GetAllSeriesForAxis(m_Axis.m_nAxisId, ref arrSeries);
      int i;
      SeriesBase series;
      // The first loop stops at the first series that reports a range, and the second loop
      // continues from the next index, merging only series whose GetMinMaxValueDbl returns true.
      bool bFirst = false;
      double dMinTotal = 0;
      double dMaxTotal = 0;

      double dMin = 0;
      double dMax = 0;

      // obtain initial values
      for(i=0; i<arrSeries.Count; ++i) 
      { 
        series = m_Axis.m_Chart.Series[(int)arrSeries[i]]; 
        if(series.GetMinMaxValueDbl(desiredDimension, m_Axis.m_nAxisId, ref dMin, ref dMax))
        {
          dMinTotal = dMin;
          dMaxTotal = dMax;
          bFirst = true;
          break; // found one
        }
      }

      // With no series reporting data the range is 0 to 0, even when one end is set to a custom
      // value.
      if(!bFirst) // no real data series
      {
          m_dMin = 0; // no series
          m_dMax = 0;
      }
      else
      {
        // iterate over the remaining series
        for(i=i+1; i<arrSeries.Count; ++i) 
        {
          series = m_Axis.m_Chart.Series[(int)arrSeries[i]];
          if(!series.GetMinMaxValueDbl(desiredDimension, m_Axis.m_nAxisId, ref dMin, ref dMax))
            continue;
          if(dMaxTotal < dMax) dMaxTotal = dMax;
          if(dMinTotal > dMin) dMinTotal = dMin;
        }

        // A zero-width range, such as a single value, gets a width from the series before the
        // custom ends are applied.
        if(dMaxTotal == dMinTotal)
        {
          ApplyEqualMinMaxInflate(arrSeries, ref dMinTotal, ref dMaxTotal);
        }
        m_dMin = m_bAutoMin ? dMinTotal : m_dCustomMin;
        m_dMax = m_bAutoMax ? dMaxTotal : m_dCustomMax;

        // A custom end can cross the data range; with AutoMax false, Max 5 and a data minimum of
        // 8, the swap gives 5 to 8.
        if(m_dMin > m_dMax)
        {
          double dTemp = m_dMax;
          m_dMax = m_dMin;
          m_dMin = dTemp;
        }

        System.Diagnostics.Debug.Assert(m_dMin <= m_dMax, "Min must always be smaller than max");

      }
    }

    /// <summary>
    /// Each end moves outward by the larger of two margins. With size margins 1 and 2 and scale
    /// margins 1.5 and 0.5, the minimum drops by 1.5 and the maximum rises by 2. Without inflate
    /// info the range is left unchanged.
    /// </summary>
    internal virtual void InflateWithSeries()
    {
      NInflateInfo inflateInfo = new NInflateInfo();
      GetInflateInfo(ref inflateInfo);

      if(!inflateInfo.HasInflate())
        return;

      double dSizeMin=0;
      double dSizeMax=0;

      inflateInfo.GetSizeMinMaxInflate(m_Axis, ref dSizeMin, ref dSizeMax);

      if(inflateInfo.m_dScaleMin > dSizeMin)
        dSizeMin = inflateInfo.m_dScaleMin;

      if(inflateInfo.m_dScaleMax > dSizeMax)
        dSizeMax = inflateInfo.m_dScaleMax;

      m_dMin -= dSizeMin;
      m_dMax += dSizeMax;

    }

    /// <summary>
    /// Each series proposes a range widened from the same equal starting values. The narrowest
    /// proposal wider than 0 and narrower than 10 is kept, so widths 2 and 0.4 give 0.4 and a width
    /// of 12 is ignored. If no proposal qualifies, the range is returned unchanged.
    /// </summary>
    virtual internal void ApplyEqualMinMaxInflate(TypedArrayList arrSeries, ref double rMin, ref double rMax)
    {
      double dMin = rMin;
      double dMax = rMax;

      double dCurMin;
      double dCurMax;
      double dCurInflate;

      double dMinInflate = 10.0; // big number

      SeriesCollection seriesColl = m_Axis.m_Chart.Series;
      SeriesBase series;
      for(int i=0; i<arrSeries.Count; ++i)
      {
        series = seriesColl[(int)arrSeries[i]];
        dCurMin = rMin;
        dCurMax = rMax;
        series.GetEqualMinMaxInflate(ref dCurMin, ref dCurMax);
        dCurInflate = dCurMax - dCurMin;
        if(dCurInflate > 0 && dCurInflate < dMinInflate)
        {
          dMin = dCurMin;
          dMax = dCurMax;
          dMinInflate = dCurInflate;
        }
      }

      rMin = dMin;
      rMax = dMax;
    }
    /// <summary>
    /// Only ever widens the range, lowering the minimum to the smallest tick and raising the
    /// maximum to the largest, and does nothing for an empty tick list.
    /// </summary>
    protected void InflateMinMaxWithMajorTicks()
    {
      double dTemp;

      if(m_arrMajorTicks.Count==0) return;

      if(m_bRoundToTickMin && m_bAutoMin)
      {
        dTemp = m_arrMajorTicks.GetMinValueDbl();
        if(dTemp<m_dMin)
        {
          m_dMin = dTemp;
        }
      }

      if(m_bRoundToTickMax && m_bAutoMax)
      {
        dTemp = m_arrMajorTicks.GetMaxValueDbl();
        if(dTemp>m_dMax)
        {
          m_dMax = dTemp;
        }
      }
    }
  }
}
