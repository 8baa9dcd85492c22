/*
 * Computes a date-time axis scale whose range is kept as OLE Automation day numbers in the
 * inherited doubles m_dMin and m_dMax. Calculate finds the range, runs the ruler, widens the range
 * for the series, then builds major and minor ticks, in that order. Major ticks come from the
 * axis's manual list, from a calendar walk in whole months, or from the shared major tick
 * calculator fed with steps converted from TimeSpan values. The months walk alone uses m_dtMin and
 * m_dtMax, converting the range to DateTime and back and possibly moving the maximum onto the last
 * tick.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using Xceed.Chart.Utilities;

using Xceed.Chart.Core;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Xceed.Chart.Core{
  [ Serializable, ClassInterface(ClassInterfaceType.AutoDual), TypeConverter(typeof(ExpandableObjectConverter))]
  ///<summary>Defines the scale of the Datetime axis. Derives from AxisScale.</summary>
  public sealed class AxisScaleDateTime : AxisScaleValue
  {
    /// <summary>
    /// Months between major ticks in Months mode; zero or a negative value makes
    /// CalculateMajorTicksMonths produce no ticks at all.
    /// </summary>
    internal int m_nMonthsStep;    
    // The custom step in Time period
    internal TimeSpan m_CustomStep;
    // The custom steps in Time period
    internal TypedArrayList m_arrCustomSteps;

    /// <summary>
    /// Selects the branch taken in CalculateMajorTicks.
    /// </summary>
    private MajorTickModeDateTime m_MajorTickMode;

    // Don't serialize this, it will be recreated at Calculate time.
    [ NonSerialized()]
    internal System.DateTime m_dtMin;
    /// <summary>
    /// DateTime copies of the range, filled by ConvertToDateTimeMinMax and written back by
    /// ConvertFromDateTimeMinMax around the months walk.
    /// </summary>
    [ NonSerialized()]
    internal System.DateTime m_dtMax;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AxisScaleDateTime()
    {
      // Defaults: Auto mode, a one-month step, a one-day custom step and a single one-day entry in
      // the irregular step list.
      this.MajorTickMode = MajorTickModeDateTime.Auto;

      m_nMonthsStep = 1;
      m_CustomStep = TimeSpan.FromDays(1);
      m_arrCustomSteps = new TypedArrayList("Custom Time Span Steps",typeof(TimeSpan));
      m_arrCustomSteps.Add(TimeSpan.FromDays(1));
    }

    public override void UpdateBackpointers(IRebindableParent parent) {
      base.UpdateBackpointers (parent);
      m_MajorTickCalc.SetOrigin(false, 0.0);
    }

    ///<summary>Determines how the <c>major ticks</c> on the scale are calculated.</summary>
    [Description("Specifies the mode in which the major ticks are calculated"),Category("Ticks")]
    public MajorTickModeDateTime MajorTickMode
    {
      get { return m_MajorTickMode; }
      set { m_MajorTickMode = value; }
    }

    [Category("Ticks"), Description("Specifies the time span step when the major tick mode is set to TimeSpan")]
    public TimeSpan CustomStep
    {
      get{ return m_CustomStep; }
      set{ m_CustomStep = value; }
    }

    [Category("Ticks"), Description("Specifies the time span steps when the major tick mode is set to TimeSpan.")]
    public TypedArrayList CustomSteps
    {
      get{ return m_arrCustomSteps; }
      set{ m_arrCustomSteps = value; }
    }

    ///<summary>Sets the steps when the major tick mode is set to months.</summary>
    [Category("Ticks"), Description("Specifies the months step when the major tick mode is set to Months")]
    public int MonthsStep
    {
      get{ return m_nMonthsStep;}
      set{ m_nMonthsStep = value;}
    }

    internal override void Calculate() 
    {
      // The range must exist before the tick calculations, which read and may rewrite m_dMin and
      // m_dMax.
      CalculateMinMax();

      m_Axis.Ruler.Calculate();
      InflateWithSeries();
      
      CalculateMajorTicks();
      CalculateMinorTicks();
    }

    // scales are always in double and never datetime
    internal void ConvertToDateTimeMinMax()
    {
      // FromOADate throws ArgumentException for a value outside the OLE Automation date range, so
      // each end then falls back to DateTime.MinValue instead of failing the whole calculation.
      try
      {
        m_dtMin = DateTime.FromOADate(m_dMin);
      }
      catch(System.ArgumentException)
      {
        m_dtMin = System.DateTime.MinValue;
      }
      try
      {
        m_dtMax = DateTime.FromOADate(m_dMax);
      }
      catch(System.ArgumentException)
      {
        m_dtMax = System.DateTime.MinValue;
      }
    }
    internal void ConvertFromDateTimeMinMax()
    {
      m_dMin = m_dtMin.ToOADate();
      m_dMax = m_dtMax.ToOADate();
    }


    internal void CalculateMajorTicks()
    {
      // Manual copies the axis's ticks and widens the range to cover them, Months walks the
      // calendar, and the other modes go through the shared major tick calculator.
      switch(m_MajorTickMode)
      {
        case MajorTickModeDateTime.Manual:
        {
          m_arrMajorTicks.Clear();
          m_arrMajorTicks.AddRange(m_Axis.m_arrManualMajorTicks);
          InflateMinMaxWithMajorTicks();
          break;
        }
        case MajorTickModeDateTime.Months:
          CalculateMajorTicksMonths();
          break;
        default: // Auto, CustomStep, IrregularSteps
        {
          // Range modifiers and range are given before the step so that Calculate can round the
          // ends to tick values; GetModifiedRange then copies the possibly rounded ends back into
          // m_dMin and m_dMax.
          m_MajorTickCalc.SetRangeModifiers(m_bRoundToTickMin, m_bRoundToTickMax);
          m_MajorTickCalc.SetRange(m_dMin, m_dMax);
          switch(m_MajorTickMode)
          {
            case MajorTickModeDateTime.Auto:
            {
              double dSpan = m_StepCalc.Calculate(Math.Abs(m_dMax - m_dMin), m_nMaxTickCount);
              m_MajorTickCalc.SetStep(dSpan );
              break;
            }
            case MajorTickModeDateTime.CustomStep:
            {
              // A TimeSpan becomes a step in days by adding it to the current time and subtracting
              // the two OA values; 12 hours gives 0.5. Math.Abs turns a negative span into a
              // positive step.
              DateTime dtNow = System.DateTime.Now;
              DateTime dtEnd = dtNow + m_CustomStep;
              m_MajorTickCalc.SetStep(Math.Abs(dtEnd.ToOADate()-dtNow.ToOADate()));
              break;
            }
            case MajorTickModeDateTime.IrregularSteps:
            {
              // Each entry of CustomSteps is converted the same way into a list of day steps; an
              // empty list yields an empty step list.
              DateTime dtNow = System.DateTime.Now;
              TypedArrayList steps = new TypedArrayList("Custom Irregular Steps", typeof(double));
              for(int i=0; i<m_arrCustomSteps.Count; ++i)
              {
                DateTime dtEnd = dtNow + (TimeSpan)m_arrCustomSteps[i];
                steps.Add(CommonFunctions.ToDouble(Math.Abs(dtEnd.ToOADate()-dtNow.ToOADate())));
              }
              m_MajorTickCalc.SetSteps(steps);
              break;
            }
            default:
              // Debug.Assert acts only in debug builds; in a release build no step is set here
              // before Calculate runs.
              System.Diagnostics.Debug.Assert(false, "new major tick mode?");
              break;
          }
          m_MajorTickCalc.Calculate();
          // We need to modify the range!!
          m_MajorTickCalc.GetModifiedRange(ref m_dMin, ref m_dMax);
          break;
        }
      }
    }

    /// <summary>
    /// Ticks start exactly at the minimum, not at a rounded date. Starting on Jan 31 with a step of
    /// 1, AddMonths gives Feb 28 or 29, which is set to the month's last day, and the next step
    /// gives Mar 28, which is set to Mar 31. Without that reset every later tick would stay on the
    /// 28th.
    /// </summary>
    internal void CalculateMajorTicksMonths()
    {
      m_arrMajorTicks.Clear();
      if(m_nMonthsStep<=0) return;
      ConvertToDateTimeMinMax();
      DateTimeUtils dt = new DateTimeUtils();
      dt.m_dt = m_dtMin;
      bool bLastDayOfMonth = dt.IsLastDayOfMonth();

      // Only dates strictly below the maximum are added inside the loop; when it ends, dt.m_dt is
      // the first date at or past the maximum.
      while(dt.m_dt<m_dtMax)
      {
        m_arrMajorTicks.Add(CommonFunctions.ToDouble(dt.m_dt.ToOADate()));
        dt.m_dt = dt.m_dt.AddMonths(m_nMonthsStep);

        // if we were at the last day of the month, we must make sure to keep it.
        if(bLastDayOfMonth)
        {
          dt.m_dt = new DateTime(dt.m_dt.Year, dt.m_dt.Month, dt.GetLastDayOfCurrentMonth(), dt.m_dt.Hour,dt.m_dt.Minute,dt.m_dt.Second,dt.m_dt.Millisecond);
        }
      }
      // With min Jan 1, max Feb 15 and step 1, the loop adds Jan 1 and Feb 1 and stops at Mar 1.
      // With RoundToTickMax, Mar 1 is added and becomes the new maximum; otherwise the maximum
      // stays Feb 15.
      if(dt.m_dt==m_dtMax || m_bRoundToTickMax)
      {
        m_arrMajorTicks.Add(CommonFunctions.ToDouble(dt.m_dt.ToOADate()));
        m_dtMax = dt.m_dt;
      }

      // Carries a maximum moved above back into the double range used by the rest of the scale.
      ConvertFromDateTimeMinMax();
    }

    /// <summary>
    /// Without automatic minor ticks, the axis's manual minor ticks are copied as given; otherwise
    /// the minor tick calculator runs at density m_nMinorTickCount.
    /// </summary>
    internal void CalculateMinorTicks()
    {
      // calculate
      if(!m_bAutoMinorTicks)
      {
        m_arrMinorTicks.Clear();
        m_arrMinorTicks.AddRange(m_Axis.m_arrManualMinorTicks);
      }
      else
      {
        m_MinorTickCalc.SetDensity(m_nMinorTickCount);
        m_MinorTickCalc.Calculate();
      }
    }

  }
}
