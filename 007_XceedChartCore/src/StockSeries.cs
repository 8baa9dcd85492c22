/*
 * Draws a stock (open, high, low, close) chart series on top of the scatter series. Open values
 * live in the inherited m_Values series, and high, low and close live in three extra DataSeries;
 * each extra series is tagged with a mask so SetDataSeries and GetDataSeries can find it again.
 * The Y axis range is merged from the minimum and maximum of whichever of the four series are
 * visible. Each data point is drawn as a candle (a bar body or open and close ticks) followed by a
 * vertical high-low line. Legend entries are either one item for the whole series or an up and
 * down pair.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Serializable()]
  public sealed class StockSeries : XYScatterSeries
  {

    /// <summary>
    /// Selects Bar or Stick drawing. Rendering, the Y range, category counting and the legend all
    /// branch on it.
    /// </summary>
    internal CandleStyle m_CandleStyle;
    /// <summary>
    /// Used as the axis inflate width and as the full span of the stick ticks, each of which is
    /// half this long.
    /// </summary>
    internal float m_fCandleWidth;
    internal int m_nCandleDepthPercent;
    /// <summary>
    /// ShowOpen and ShowClose only take effect in Stick style. In Bar style the body always needs
    /// both values, so both are always counted and ranged.
    /// </summary>
    internal bool m_bShowOpen;
    internal bool m_bShowClose;
    /// <summary>
    /// Hides the high-low line in both styles and drops the high and low series from the Y range.
    /// </summary>
    internal bool m_bShowHighLow;
    /// <summary>
    /// Substituted for the &lt;up_label&gt; token in labels and used as the up legend text.
    /// </summary>
    internal string m_sUpLabel;
    internal string m_sDownLabel;
    /// <summary>
    /// The mask given to each extra series at construction is how SetDataSeries recognises it
    /// later.
    /// </summary>
    internal DataSeries m_HighValues;
    internal DataSeries m_LowValues;
    internal DataSeries m_CloseValues;
    /// <summary>
    /// Templates for up and down candles, shown in the custom legend. Candles are drawn with the
    /// current data point's own fill and line properties.
    /// </summary>
    internal FillEffect m_UpFillEffect;
    internal FillEffect m_DownFillEffect;
    internal LineProperties m_UpLineProps;
    internal LineProperties m_DownLineProps;
    /// <summary>
    /// Used for the high-low line only in Bar style. Stick style draws that line with the data
    /// point's line properties.
    /// </summary>
    internal LineProperties m_HighLowLineProps;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public StockSeries()
      : base()
    {
      m_CandleStyle = CandleStyle.Bar;
      m_fCandleWidth = 2.5f;
      m_nCandleDepthPercent = 50;
      m_bShowOpen = true;
      m_bShowClose = true;
      m_bShowHighLow = true;
      // The inherited Values series holds the open prices, so it is renamed to match its role.
      m_Values.Name = "Open Values";
      // DataSeriesMask.HighValues is the tag that SetDataSeries and GetDataSeries match on.
      m_HighValues = new DataSeries(DataSeriesType.Double, "High Value", DataSeriesMask.HighValues);
      m_LowValues = new DataSeries(DataSeriesType.Double, "Low Value", DataSeriesMask.LowValues);
      m_CloseValues = new DataSeries(DataSeriesType.Double, "Close Value", DataSeriesMask.CloseValues);
      m_UpFillEffect = new FillEffect();
      m_UpFillEffect.SetSolidColor(Color.Gray);
      m_DownFillEffect = new FillEffect();
      m_DownFillEffect.SetSolidColor(Color.Red);
      m_UpLineProps = new LineProperties();
      m_UpLineProps.Color = Color.Gray;
      m_DownLineProps = new LineProperties();
      m_DownLineProps.Color = Color.Red;
      m_HighLowLineProps = new LineProperties();
      m_sDownLabel = "down";
      m_sUpLabel = "up";

    } // StockSeries

    [EditorBrowsable(EditorBrowsableState.Never)]
    public override void CreateNonSerializedObjects()
    {
      // The base class runs first. A stock data point is created only if the base class left
      // m_CurDataPoint null.
      base.CreateNonSerializedObjects();
      if (m_CurDataPoint == null)
      {
        // RenderCandle and RenderHighLow cast m_CurDataPoint to NStockDataPoint to read its open,
        // close, low and high Y values.
        m_CurDataPoint = new NStockDataPoint();
      }
    } // CreateNonSerializedObjects

    internal override string GetSeriesTypeStr()
    {
      return "Stock";
    } // GetSeriesTypeStr

    internal override SeriesType GetSeriesType()
    {
      return SeriesType.Stock;
    } // GetSeriesType

    /// <summary>
    /// Fills the stock tokens first and then passes the string to the base class for any remaining
    /// tokens. A null format gives an empty string.
    /// </summary>
    internal override string GetFormattedString(int index, string sFormatString)
    {
      string text;
      if (sFormatString == null)
        return String.Empty;
      text = sFormatString;
      ReplaceFormatCommandSeries("<open>", m_Values, index, ref text);
      ReplaceFormatCommandSeries("<high>", m_HighValues, index, ref text);
      ReplaceFormatCommandSeries("<low>", m_LowValues, index, ref text);
      ReplaceFormatCommandSeries("<close>", m_CloseValues, index, ref text);
      // Up means open is strictly less than close. For example, open 10 and close 12 produce "up"
      // and remove <down_label>. If open equals close, the point counts as down.
      if (Xceed.Chart.Utilities.CommonFunctions.ToDouble(m_Values.GetValueForIndex(index)) < Xceed.Chart.Utilities.CommonFunctions.ToDouble(m_CloseValues.GetValueForIndex(index)))
      {
        text = text.Replace("<up_label>", m_sUpLabel);
        text = text.Replace("<down_label>", string.Empty);
      }
      else
      {
        text = text.Replace("<up_label>", string.Empty);
        text = text.Replace("<down_label>", m_sDownLabel);
      }
      text = base.GetFormattedString(index, text);
      return text;
    } // GetFormattedString


    internal override void GetInflateMinMax(Axis axis, NInflateInfo info)
    {
      // Reset runs first so that, with margins turned off, no inflation is left over from an
      // earlier call.
      info.Reset();
      if (!m_bInflateMargins)
        return;
      // Pads the axis by the candle width so candles at the ends of the axis are not cut off.
      info.InflateWithSizeWidth(axis, m_fCandleWidth);
    } // GetInflateMinMax

    internal override object GetMinValue(DimensionType DimType, int nAxisId)
    {
      bool bFirstValue;
      object a, b;
      // Only the Y dimension merges the stock series. X and other dimensions use the scatter
      // logic.
      if (DimType == DimensionType.YDimension)
      {
        bFirstValue = true;
        b = System.DBNull.Value;
        // The index order (0 open, 1 high, 2 low, 3 close) is what the skip test below relies on.
        DataSeries[] Series = new DataSeries[] { m_Values, m_HighValues, m_LowValues, m_CloseValues };
        for (int i = 0; i < 4; i++)
        {
          // Skips open or close only when hidden in Stick style, and skips high and low whenever
          // the high-low line is hidden.
          if (((!m_bShowOpen && m_CandleStyle == CandleStyle.Stick) && i == 0) ||
            ((!m_bShowClose && m_CandleStyle == CandleStyle.Stick) && (i == 3)) ||
            (!m_bShowHighLow && (i == 1 || i == 2)))
            continue;
          a = Series[i].GetMinValueDbl();
          if (bFirstValue)
          {
            // The first value that is not DBNull seeds the result. Series that are empty or
            // skipped leave it as DBNull, which is returned if nothing qualifies.
            if (a != System.DBNull.Value)
            {
              b = a;
              bFirstValue = false;
            }
          }
          else
          {
            // Later values replace the current minimum only when smaller. For example, open min 9
            // and low min 7 give 7.
            if (Xceed.Chart.Utilities.CommonFunctions.ToDouble(a) < Xceed.Chart.Utilities.CommonFunctions.ToDouble(b))
              b = a;
          }
        }
        return b;
      }
      else
        return base.GetMinValue(DimType, nAxisId);
    } // GetMinValue

    internal override object GetMaxValue(DimensionType DimType, int nAxisId)
    {
      bool bFirstValue;
      object a, b;
      if (DimType == DimensionType.YDimension)
      {
        bFirstValue = true;
        b = System.DBNull.Value;
        DataSeries[] Series = new DataSeries[] { m_Values, m_HighValues, m_LowValues, m_CloseValues };
        for (int i = 0; i < 4; i++)
        {
          // Uses the same skip rules as GetMinValue so both ends of the range come from the same
          // set of series.
          if (((!m_bShowOpen && m_CandleStyle == CandleStyle.Stick) && i == 0) ||
            ((!m_bShowClose && m_CandleStyle == CandleStyle.Stick) && (i == 3)) ||
            (!m_bShowHighLow && (i == 1 || i == 2)))
            continue;
          a = Series[i].GetMaxValueDbl();
          if (bFirstValue)
          {
            if (a != System.DBNull.Value)
            {
              b = a;
              bFirstValue = false;
            }
          }
          else
          {
            // Keeps the largest maximum. For example, high max 15 and close max 14 give 15.
            if (Xceed.Chart.Utilities.CommonFunctions.ToDouble(a) > Xceed.Chart.Utilities.CommonFunctions.ToDouble(b))
              b = a;
          }
        }
        return b;
      }
      else
        return base.GetMaxValue(DimType, nAxisId);
    } // GetMaxValue

    internal override void GetEqualMinMaxInflate(ref double rMin, ref double rMax)
    {
      // Widens the range by one unit on each side, so a minimum and maximum of 5 and 5 become 4
      // and 6.
      rMin -= 1.0f;
      rMax += 1.0f;
    } // GetEqualMinMaxInflate

    internal override void RenderDataPoint()
    {
      // The candle is drawn first and the high-low line after it, for each data point.
      RenderCandle();
      RenderHighLow();
    } // RenderDataPoint

    internal override void PopulateLegendSeries()
    {
      // Adds one legend item for the whole series: its name with no mark shape.
      LegendDataItem pItem = new LegendDataItem(m_sName, LegendMarkShape.None,
        null, null);
      m_Chart.m_Legend.Data.Items.AddEx(pItem);
    } // PopulateLegendSeries

    internal override void PopulateLegendSeriesCustom()
    {
      // Adds two items, up and then down. Their mark shape follows the candle style.
      LegendDataItem pItem = new LegendDataItem(GetLegendMarkShape());
      pItem.Text = m_sUpLabel;
      pItem.m_LineProps = this.m_UpLineProps;
      pItem.m_MarkLineProps = this.m_UpLineProps;
      pItem.m_MarkFillEffect = this.m_UpFillEffect;

      // In Bar style the item's line is a new LineProperties(0, Color.Black) rather than the up
      // line properties.
      if (m_CandleStyle == Xceed.Chart.Core.CandleStyle.Bar)
      {
        pItem.m_LineProps = new LineProperties(0, Color.Black);
      }
      else
      {
        pItem.m_LineProps = this.m_UpLineProps;
      }
      m_Chart.m_Legend.Data.Items.AddEx(pItem);

      // Built the same way as the up item, using the down label, line properties and fill.
      pItem = new LegendDataItem(GetLegendMarkShape());
      pItem.Text = m_sDownLabel;
      pItem.m_MarkLineProps = this.m_DownLineProps;
      pItem.m_MarkFillEffect = this.m_DownFillEffect;

      if (m_CandleStyle == Xceed.Chart.Core.CandleStyle.Bar)
      {
        pItem.m_LineProps = new LineProperties(0, Color.Black);
      }
      else
      {
        pItem.m_LineProps = this.m_DownLineProps;
      }
      m_Chart.m_Legend.Data.Items.AddEx(pItem);
    } // PopulateLegendSeriesCustom

    internal override LegendMarkShape GetLegendMarkShape()
    {
      switch (this.m_CandleStyle)
      {
        case CandleStyle.Stick:
          return LegendMarkShape.None;

        case CandleStyle.Bar:
          return LegendMarkShape.Rectangle;
      }
      // Reached only for a CandleStyle value not handled above. Debug builds assert, and release
      // builds fall back to Rectangle.
      Debug.Assert(false);
      return LegendMarkShape.Rectangle;
    } // GetLegendMarkShape

    internal override void GetLegendLineInfo(out LineProperties lp)
    {
      // Stick candles are pure lines, so their legend line is the current data point's line. Bar
      // style reports the high-low line properties.
      if (this.m_CandleStyle == CandleStyle.Stick)
      {
        lp = m_CurDataPoint.m_LineProps;
      }
      else
      {
        lp = this.m_HighLowLineProps;
      }
    } // GetLegendLineInfo

    internal override bool HasLegendLine()
    {
      // Only Stick style draws a legend line.
      return this.m_CandleStyle == CandleStyle.Stick;
    } // HasLegendLine

    internal override int GetCategoriesCount()
    {
      // Count the highvalues
      int Count = HighValues.Count;
      // The category count is the shortest of the series in use. For example, 10 highs, 8 lows and
      // 9 closes give 8.
      Count = Math.Min(Count, LowValues.Count);
      // Open and close are counted whenever they are drawn: always in Bar style, and in Stick
      // style only when shown.
      if (m_bShowOpen || m_CandleStyle == CandleStyle.Bar)
        Count = Math.Min(Count, OpenValues.Count);
      if (m_bShowClose || m_CandleStyle == CandleStyle.Bar)
        Count = Math.Min(Count, CloseValues.Count);
      // X values limit the count only when the series uses them.
      if (this.m_bUseXValues)
        Count = Math.Min(Count, this.XValues.Count);
      return Count;

    } // GetCategoriesCount

    internal override void SetDataSeries(DataSeriesCollection col)
    {
      // The base class handles the series it knows about. The loop then picks out the high, low
      // and close series by their masks, and series with any other mask are ignored here.
      base.SetDataSeries(col);
      foreach (DataSeries pSeries in col)
      {
        if (pSeries.m_DataSeriesMask == DataSeriesMask.HighValues)
        {
          // Goes through the HighValues setter, so the series is replaced and backpointers are
          // updated.
          HighValues = pSeries;
          continue;
        }
        else if (pSeries.m_DataSeriesMask == DataSeriesMask.LowValues)
        {
          LowValues = pSeries;
          continue;
        }
        else if (pSeries.m_DataSeriesMask == DataSeriesMask.CloseValues)
        {
          CloseValues = pSeries;
          continue;
        }
      }
    } // SetDataSeries


    [Category("Options")]
    [Description("Controls the shape of the candle")]
    public Xceed.Chart.Core.CandleStyle CandleStyle
    {
      get { return m_CandleStyle; }
      set { m_CandleStyle = value; }
    } // CandleStyle
    
    [Category("Options")]
    [Description("Controls the width of the candle in model units.")]
    public float CandleWidth
    {
      get { return m_fCandleWidth; }
      set { m_fCandleWidth = value; }
    } // CandleWidth

    [Category("Options")]
    [Description("Controls the candle depth in percents of the chart floor grid depth.")]
    public int CandleDepthPercent
    {
      get { return m_nCandleDepthPercent; }
      set { m_nCandleDepthPercent = value; }
    } // CandleDepthPercent 

    [Category("Options")]
    [Description("Controls the visibility of the Open value.")]
    public bool ShowOpen
    {
      get { return m_bShowOpen; }
      set { m_bShowOpen = value; }
    }

    [Category("Options")]
    [Description("Controls the visibility of the Close value.")]
    public bool ShowClose
    {
      get { return m_bShowClose; }
      set { m_bShowClose = value; }
    }

    [Category("Options")]
    [Description("Controls the visibility of the line connecting High and Low values.")]
    public bool ShowHighLow
    {
      get { return m_bShowHighLow; }
      set { m_bShowHighLow = value; }
    }

    [Category("Data Series")]
    [Description("Provides access to Open values data series.")]
    public DataSeries OpenValues
    {
      get { return m_Values; }
      set
      {
        Xceed.Chart.Utilities.ReflectorReplicator reflRep;

        // Swaps in the new series through DataSeries.ReplaceDataSeries with m_Parent, then runs
        // UpdateBackpointers over this series. The other three series setters follow the same
        // steps.
        DataSeries.ReplaceDataSeries(m_Parent, ref m_Values, value);
        reflRep = new Xceed.Chart.Utilities.ReflectorReplicator();
        reflRep.UpdateBackpointers(this, this);
      }
    }

    [Category("Data Series")]
    [Description("Provides access to the High values data series.")]
    public DataSeries HighValues
    {
      get { return m_HighValues; }
      set
      {
        Xceed.Chart.Utilities.ReflectorReplicator reflRep;

        DataSeries.ReplaceDataSeries(m_Parent, ref m_HighValues, value);
        reflRep = new Xceed.Chart.Utilities.ReflectorReplicator();
        reflRep.UpdateBackpointers(this, this);
      }
    }

    [Category("Data Series")]
    [Description("Provides access to the Low values data series.")]
    public DataSeries LowValues
    {
      get { return m_LowValues; }
      set
      {
        Xceed.Chart.Utilities.ReflectorReplicator reflRep;

        DataSeries.ReplaceDataSeries(m_Parent, ref m_LowValues, value);
        reflRep = new Xceed.Chart.Utilities.ReflectorReplicator();
        reflRep.UpdateBackpointers(this, this);
      }
    }

    [Category("Data Series")]
    [Description("Provides access to the Close values data series.")]
    public DataSeries CloseValues
    {
      get { return m_CloseValues; }
      set
      {
        Xceed.Chart.Utilities.ReflectorReplicator reflRep;

        DataSeries.ReplaceDataSeries(m_Parent, ref m_CloseValues, value);
        reflRep = new Xceed.Chart.Utilities.ReflectorReplicator();
        reflRep.UpdateBackpointers(this, this);
      }
    }

    [Category("Series Appearance")]
    [Description("Provides access to the fill effect applied on the up Candle.")]
    public Xceed.Chart.Standard.FillEffect UpFillEffect
    {
      get { return this.m_UpFillEffect; }
      set { this.m_UpFillEffect = value; }
    } // UpFillEffect 

    [Category("Series Appearance")]
    [Description("The line properties applied on the up Candle and Stick.")]
    public Xceed.Chart.Standard.LineProperties UpLineProps
    {
      get { return this.m_UpLineProps; }
      set { this.m_UpLineProps = value; }
    } // UpLineProps   

    [Category("Series Appearance")]
    [Description("The fill effect applied on the down Candles.")]
    public Xceed.Chart.Standard.FillEffect DownFillEffect
    {
      get { return this.m_DownFillEffect; }
      set { this.m_DownFillEffect = value; }
    } // DownFillEffect 

    [Category("Series Appearance")]
    [Description("The line properties applied on the down Candle and Stick.")]
    public Xceed.Chart.Standard.LineProperties DownLineProps
    {
      get { return this.m_DownLineProps; }
      set { this.m_DownLineProps = value; }
    } // DownLineProps    

    [Category("Series Appearance")]
    [Description("The line properties applied on the high low line.")]
    public Xceed.Chart.Standard.LineProperties HighLowLineProps
    {
      get { return this.m_HighLowLineProps; }
      set { this.m_HighLowLineProps = value; }
    } // HighLowLineProps       

    [Category("Options")]
    [Description("Specifies the label of the up data points.")]
    public string UpLabel
    {
      get { return this.m_sUpLabel; }
      set { this.m_sUpLabel = value; }
    }   

    [Category("Options")]
    [Description("Specifies the label of the down data points.")]
    public string DownLabel
    {
      get { return this.m_sDownLabel; }
      set { this.m_sDownLabel = value; }
    }

    public void AddStock(double open, double high, double low, double close)
    {
      // Appends one value to each of the four series so they stay the same length.
      // GetCategoriesCount uses the shortest series.
      m_Values.Add(open);
      m_HighValues.Add(high);
      m_LowValues.Add(low);
      m_CloseValues.Add(close);
    } // AddStock

    public void AddStock(double open, double high, double low, double close, double x)
    {
      m_Values.Add(open);
      m_HighValues.Add(high);
      m_LowValues.Add(low);
      m_CloseValues.Add(close);
      // The X value is appended only in this overload and the next one. Mixing overloads leaves
      // the X series shorter, which limits the count when X values are used.
      m_XValues.Add(x);
    } // AddStock

    public void AddStock(double open, double high, double low, double close, double x,
      FillEffect fe, LineProperties lp)
    {
      m_Values.Add(open);
      m_HighValues.Add(high);
      m_LowValues.Add(low);
      m_CloseValues.Add(close);
      m_XValues.Add(x);
      // A fill effect or line properties object is appended only when not null, so the appearance
      // lists can hold fewer entries than there are data points.
      if (fe != null)
        m_Appearance.m_FillEffects.Add(fe);
      if (lp != null)
        m_Appearance.m_LineProperties.Add(lp);
    } // AddStock

    //Returns a DataSeriesCollection with the base series followed by
    // HighValues, LowValues, CloseValues
    public override DataSeriesCollection GetDataSeries(DataSeriesMask included, DataSeriesMask excluded, bool forceAlign)
    {
      // We start by getting the result from xyscatter (XValues, Values)
      DataSeriesCollection coll = base.GetDataSeries(included, excluded, forceAlign);
      // Now append the HighValues and LowValues
      if (IsDataSeriesIncluded(included, excluded, DataSeriesMask.HighValues))
      {
        // Each extra series is added only if the included and excluded masks allow it, in the
        // order high, low, close, after the base series.
        coll.Add(this.HighValues);
      }
      if (IsDataSeriesIncluded(included, excluded, DataSeriesMask.LowValues))
      {
        coll.Add(this.LowValues);
      }
      if (IsDataSeriesIncluded(included, excluded, DataSeriesMask.CloseValues))
      {
        coll.Add(this.CloseValues);
      }
      // Now we make sure the DataSeries are all aligned
      if (!coll.IsAligned())
      {
        // Alignment runs only when the series are misaligned and the caller forces it. Otherwise
        // the collection is returned as is.
        if (forceAlign)
        {
          coll.Align();
        }
      }
      return coll;

    } // GetDataSeries

    //Render Stock data point series types
    internal void RenderCandle()
    {
      // The current data point supplies the open and close Y values in model coordinates.
      NStockDataPoint pStockDataPoint = (NStockDataPoint)m_CurDataPoint;
      switch (m_CandleStyle)
      {
        case CandleStyle.Bar:
          m_Scene.Bar.Center.x = m_CurDataPoint.GetXCenter();
          m_Scene.Bar.Center.z = m_CurDataPoint.GetZCenter();
          // The body spans from open to close. For example, open Y 10 and close Y 14 give center
          // 12 and height 4, and the absolute value gives the same for a falling candle.
          m_Scene.Bar.Center.y = (pStockDataPoint.m_fOpenY + pStockDataPoint.m_fCloseY) / 2;

          m_Scene.Bar.Dimensions.x = m_CurDataPoint.GetAbsXSize();
          m_Scene.Bar.Dimensions.z = m_CurDataPoint.GetAbsZSize();

          m_Scene.Bar.Dimensions.y = Math.Abs(pStockDataPoint.m_fCloseY - pStockDataPoint.m_fOpenY);
          // The body is handed to RenderPrimitive in every render mode, with the data point's own
          // fill and line properties.
          Xceed.Chart.Standard.CommonFunctions.RenderPrimitive(m_Scene, m_RenderMode, m_Scene.Bar, m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps);
          break;

        case CandleStyle.Stick:
          // Stick ticks are drawn only in the line pass.
          if (m_RenderMode == RenderMode.rmLines)
          {
            m_CurDataPoint.m_LineProps.Activate(m_Scene);
            if (m_bShowOpen)
            {
              // Both ends start at the X center, then v2 moves left by half the candle width. With
              // width 2.5 the open tick is 1.25 long.
              m_Scene.Line.v1.x = m_Scene.Line.v2.x = m_CurDataPoint.GetXCenter();
              m_Scene.Line.v2.x -= m_fCandleWidth / 2;
              m_Scene.Line.v1.y = m_Scene.Line.v2.y = pStockDataPoint.m_fOpenY;
              m_Scene.Line.v1.z = m_Scene.Line.v2.z = pStockDataPoint.GetZCenter();
              m_Scene.Line.RenderBorder();
            }
            if (m_bShowClose)
            {
              m_Scene.Line.v1.x = m_Scene.Line.v2.x = m_CurDataPoint.GetXCenter();
              // The close tick extends to the right of center, mirroring the open tick.
              m_Scene.Line.v2.x += m_fCandleWidth / 2;
              m_Scene.Line.v1.y = m_Scene.Line.v2.y = pStockDataPoint.m_fCloseY;
              m_Scene.Line.v1.z = m_Scene.Line.v2.z = pStockDataPoint.GetZCenter();
              m_Scene.Line.RenderBorder();
            }
          }
          break;

        default:
          // Any other CandleStyle draws no candle. Debug builds assert.
          Debug.Assert(false, "New candle style?");
          break;
      }
    } // RenderCandle

    internal void RenderHighLow()
    {
      // Nothing is drawn when the line is hidden or outside the line pass.
      if (!m_bShowHighLow)
        return;
      if (m_RenderMode != RenderMode.rmLines)
        return;
      switch (m_CandleStyle)
      {
        case CandleStyle.Bar:
          // Bar style uses the dedicated high-low line properties. Stick style reuses the data
          // point's line so the whole stick matches.
          m_HighLowLineProps.Activate(m_Scene);
          break;

        case CandleStyle.Stick:
          m_CurDataPoint.m_LineProps.Activate(m_Scene);
          break;

        default:
          Debug.Assert(false, "New candle style?");
          break;
      }
      m_Scene.Line.v1.x = m_Scene.Line.v2.x = m_CurDataPoint.GetXCenter();
      m_Scene.Line.v1.z = m_Scene.Line.v2.z = m_CurDataPoint.GetZCenter();
      // Draws a vertical line at the candle's X and Z center, from the low Y up to the high Y.
      m_Scene.Line.v1.y = ((NStockDataPoint)m_CurDataPoint).m_fLowY;
      m_Scene.Line.v2.y = ((NStockDataPoint)m_CurDataPoint).m_fHighY;
      m_Scene.Line.RenderBorder();
    } // RenderHighLow

  } // class StockSeries
} // namespace Xceed.Chart.Core
