/*
 * Defines two chart series. ShapeSeries draws one 3D primitive per point, centred on its (X, Y, Z)
 * values and sized by three size series, and widens the axis ranges to fit those sizes.
 * PolarSeries pairs radius values with an angle series, draws line segments and/or filled
 * triangles between consecutive points, and is bound only to the axis with id 6. Both classes keep
 * their extra data series in step with the base series: GetCategoriesCount takes the shortest
 * length, SetDataSeries routes incoming series by mask, and GetDataSeries appends the extra
 * series. Rendering state is shared across calls: BeforeRender or PrepareForRender prepares the
 * primitive or axis, and the per-point or per-segment methods then read the current and previous
 * data point objects created in CreateNonSerializedObjects.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Windows.Forms.Design;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
  /// <summary>
  /// Extends the scatter series with a Z value series and separate X, Y and Z size series; each
  /// point becomes the primitive selected by ShapeStyle.
  /// </summary>
  [ Serializable ]
  public class ShapeSeries : XYScatterSeries
  {
#region Data Members

    /// <summary>
    /// When false, the Z range is the unit band starting at the series index rather than the Z
    /// data, and ZValues does not limit the category count.
    /// </summary>
    internal bool              m_bUseZValues;
    internal DataSeries        m_ZValues;
    /// <summary>
    /// Size entries are full extents: in Scale units the range code adds or subtracts half of their
    /// absolute value around the matching coordinate.
    /// </summary>
    internal DataSeries        m_XSizes;
    internal DataSeries        m_YSizes;
    internal DataSeries        m_ZSizes;
    /// <summary>
    /// Only Scale or Model is accepted, as enforced by the setters. Model skips size padding in
    /// GetDimensionMin/Max; instead, GetInflateMinMax inflates the margins by the largest size.
    /// </summary>
    internal MeasurementUnits  m_XSizesUnits;
    internal MeasurementUnits  m_YSizesUnits;
    internal MeasurementUnits  m_ZSizesUnits;
    /// <summary>
    /// Selects both the rendered primitive in BeforeRender and the legend mark shape.
    /// </summary>
    internal BarStyle          m_ShapeStyle;
    /// <summary>
    /// Series-level appearance is used by the legend. Per-point rendering uses the current data
    /// point's fill and line properties instead.
    /// </summary>
    internal Xceed.Chart.Standard.FillEffect m_ShapeFillEffect;
    internal Xceed.Chart.Standard.LineProperties  m_ShapeBorder;

    /// <summary>
    /// Reassigned from the scene in every BeforeRender. RenderDataPoint then overwrites its Center
    /// and Dimensions for each point, so it is scratch state shared by those two calls.
    /// </summary>
    [ NonSerialized ]
    internal GLAxisParallelPrimitive  m_Prim;

#endregion

#region Constructor

    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public ShapeSeries()
    {
      // Shapes default to a solid red fill.
      m_ShapeFillEffect = new Xceed.Chart.Standard.FillEffect();
      m_ShapeFillEffect.SetSolidColor( Color.Red );
      m_ShapeBorder = new Xceed.Chart.Standard.LineProperties();

      // The mask given to each series is what SetDataSeries matches and GetDataSeries filters on,
      // so the four masks must stay distinct.
      m_ZValues = new DataSeries( DataSeriesType.Double, "Z Value",  DataSeriesMask.ZValues );
      m_XSizes  = new DataSeries( DataSeriesType.Double, "X Size",   DataSeriesMask.XSizes  );
      m_YSizes  = new DataSeries( DataSeriesType.Double, "Y Size",   DataSeriesMask.YSizes  );
      m_ZSizes  = new DataSeries( DataSeriesType.Double, "Z Size",   DataSeriesMask.ZSizes  );

      // Scale is the default, so range calculations include half of each size.
      m_XSizesUnits = MeasurementUnits.Scale;
      m_YSizesUnits = MeasurementUnits.Scale;
      m_ZSizesUnits  = MeasurementUnits.Scale;
    }

#endregion

#region Base Overridables

    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public override void CreateNonSerializedObjects()
    {
      // The data point object is created only when absent, so repeated calls or calls after
      // deserialization keep the existing instance.
      base.CreateNonSerializedObjects();

      if( null == m_CurDataPoint )
      {
        // Supplies GetCenter and GetDimensions, which RenderDataPoint copies into the primitive.
        m_CurDataPoint = new NShapeDataPoint();
      }
    }

    internal override string GetSeriesTypeStr()
    {
      return "Shape";
    }

    internal override SeriesType GetSeriesType()
    {
      return SeriesType.Shape;
    }

    internal override string GetFormattedString( int index, string sFormatString )
    {
      // A null format yields an empty string instead of throwing.
      if( sFormatString == null )
        return String.Empty;

      // Strings are immutable, so each replacement produces a new string in strResult and the
      // caller's string is never altered.
      string strResult = sFormatString.Clone() as string;

      // Shape-specific tags are expanded here first. The partly expanded text then goes to the
      // base for the common tags.
      ReplaceFormatCommandSeries( "<zvalue>", m_ZValues, index, ref strResult );

      ReplaceFormatCommandSeries( "<xsize>", m_XSizes, index, ref strResult );

      ReplaceFormatCommandSeries( "<ysize>", m_YSizes, index, ref strResult );

      ReplaceFormatCommandSeries( "<zsize>", m_ZSizes, index, ref strResult );

      strResult = base.GetFormattedString( index, strResult );

      return strResult;
    }

    //**********************************************************

    internal override Object GetMinValue( DimensionType DimType, int nAxisId )
    {
      // The default of 0 means an X dimension without custom X values starts at 0, and an
      // unrecognised dimension reports 0.
      Object oValue = 0;

      switch( DimType )
      {
      case DimensionType.XDimension:
        if( m_bUseXValues )
        {
          oValue = GetDimensionMin( DimensionType.XDimension );
        }
        break;

      case DimensionType.YDimension:
        oValue = GetDimensionMin( DimensionType.YDimension );
        break;

      case DimensionType.ZDimension:
        if( m_bUseZValues )
        {
          oValue = GetDimensionMin( DimensionType.ZDimension );
        }
        else
        {
          // Without custom Z values each series occupies a unit-deep slot; for example, series
          // index 2 spans Z 2 to 3, since GetMaxValue adds 1.
          oValue = this.GetSeriesIndex();
        }
        break;

      default:
        break;
      }

      return oValue;
    }

    internal override Object GetMaxValue( DimensionType DimType, int nAxisId )
    {
      Object oValue = 0;

      switch( DimType )
      {
      case DimensionType.XDimension:
        if( m_bUseXValues )
        {
          oValue = GetDimensionMax( DimensionType.XDimension );
        }
        else
        {
          // Without custom X values the X range runs from 0 to the category count; for example, 5
          // points give 0 to 5.
          oValue = GetCategoriesCount();
        }
        break;

      case DimensionType.YDimension:
        oValue = GetDimensionMax( DimensionType.YDimension );
        break;

      case DimensionType.ZDimension:
        if( m_bUseZValues )
        {
          oValue = GetDimensionMax( DimensionType.ZDimension );
        }
        else
        {
          oValue = this.GetSeriesIndex() + 1;
        }
        break;

      default:
        break;
      }

      return oValue;
    }

    /// <summary>
    /// Widens the given range by one unit on each side; for example, 4..4 becomes 3..5, giving a
    /// degenerate range a nonzero width.
    /// </summary>
    internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
    {
      rMin = rMin - 1;
      rMax = rMax + 1;
    }

    internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
    {
      // Reset comes first, so an early return leaves no inflation.
      info.Reset();

      if( false == m_bInflateMargins )
        return;

      Object tmp = null;
      double dTmp = 0;

      // Only Model-unit axes inflate here, by the largest entry of that axis's size series.
      // Scale-unit sizes are already folded into GetDimensionMin/Max.
      if( m_XSizesUnits == MeasurementUnits.Model )
      {
        tmp = m_XSizes.GetMaxValueDbl();
        // GetMaxValueDbl yields an object, so it is converted to double and then narrowed to float
        // for the inflate API.
        dTmp = Utilities.CommonFunctions.ToDouble( tmp );
        info.InflateWithSizeWidth( axis, (float)dTmp );
      }

      if( m_YSizesUnits == MeasurementUnits.Model )
      {
        tmp = m_YSizes.GetMaxValueDbl();
        dTmp = Utilities.CommonFunctions.ToDouble( tmp );
        info.InflateWithSizeHeight( axis, (float)dTmp );
      }

      if( m_ZSizesUnits == MeasurementUnits.Model )
      {
        tmp = m_ZSizes.GetMaxValueDbl();
        dTmp = Utilities.CommonFunctions.ToDouble( tmp );
        info.InflateWithSizeDepth( axis, (float)dTmp );
      }
    }

    internal override bool BeforeRender()
    {
      base.BeforeRender();

      // Must run before any RenderDataPoint call; otherwise m_Prim is null or holds the previous
      // style's primitive.
      m_Prim = m_Scene.GetPrimitiveFromBarStyle( m_ShapeStyle );

      // The result always lets rendering proceed.
      return( true );
    }

    internal override void RenderDataPoint()
    {
      // Center and dimensions come from the current point and are written into the shared
      // primitive, which is then rendered with that point's own fill and border.
      m_CurDataPoint.GetCenter( ref m_Prim.Center );

      m_CurDataPoint.GetDimensions( ref m_Prim.Dimensions );

      Standard.CommonFunctions.RenderPrimitive(
        m_Scene,
        m_RenderMode,
        m_Prim,
        m_CurDataPoint.m_FillEffect,
        m_CurDataPoint.m_LineProps );
    }

    internal override void PopulateLegendSeries()
    {
      // The legend entry uses the series-level border and fill, not any per-point appearance.
      LegendDataItem li = new LegendDataItem( m_sName, GetLegendMarkShape(),
        m_ShapeBorder,
        m_ShapeFillEffect );
      m_Chart.m_Legend.Data.Items.AddEx( li );
    }

    internal override LegendMarkShape GetLegendMarkShape()
    {
      return( SeriesBase.GetShapeFromBarStyle( m_ShapeStyle ) );
    }

    //**********************************************************

    internal override int GetCategoriesCount()
    {
      // Returns the shortest of the base count and each extra series, so every index below the
      // result exists in every series read. For example, a base of 10 with XSizes of 8 gives 8.
      int nCatCount = base.GetCategoriesCount();

      // ZValues only limits the count when it is actually used for positions.
      if( UseZValues )
        nCatCount = Math.Min( nCatCount, ZValues.Count );

      nCatCount = Math.Min( nCatCount, XSizes.Count );

      nCatCount = Math.Min( nCatCount, YSizes.Count );

      nCatCount = Math.Min( nCatCount, ZSizes.Count );

      return nCatCount;
    }

    internal override void SetDataSeries( DataSeriesCollection col )
    {
      // The base picks up its own series first. The loop then replaces the extra series through
      // the property setters, so back-pointer updates run; series with other masks are skipped,
      // and a later series with the same mask overwrites an earlier one.
      base.SetDataSeries( col );

      foreach( DataSeries ds in col )
      {
        if( ds.m_DataSeriesMask == DataSeriesMask.ZValues )
        {
          this.ZValues = ds;
        }
        else if( ds.m_DataSeriesMask == DataSeriesMask.XSizes )
        {
          this.XSizes = ds;
        }
        else if( ds.m_DataSeriesMask == DataSeriesMask.YSizes )
        {
          this.YSizes = ds;
        }
        else if( ds.m_DataSeriesMask == DataSeriesMask.ZSizes )
        {
          this.ZSizes = ds;
        }
        else
        {
          continue;
        }
      }
    }

#endregion

#region Properties

    [ Category("Options" ) ]
    [ Description( "Controls the style of the shapes." ) ]
    public BarStyle ShapeStyle
    {
      get
      {
        return m_ShapeStyle;
      }
      set
      {
        m_ShapeStyle = value;
      }
    }

    [ Category("Options" ) ]
    [ Description( "Specifies whether custom Z positions should be used" ) ]
    public bool UseZValues
    {
      get
      {
        return m_bUseZValues;
      }
      set
      {
        m_bUseZValues = value;
      }
    }

    [ Category("Data Series") ]
    [ Description("Provides access to the z values data series.") ]
    public DataSeries ZValues
    {
      get
      {
        return m_ZValues;
      }

      set
      {
        // Every data series setter in this document uses the same replace-then-UpdateBackpointers
        // pair; the Angles setter passes the series itself instead of m_Parent.
        DataSeries.ReplaceDataSeries( m_Parent, ref m_ZValues, value );

        ReflectorReplicator replicator = new ReflectorReplicator();
        replicator.UpdateBackpointers( this, this );
      }
    }

    [ Category("Data Series") ]
    [ Description("Provides access to the x size data series.") ]
    public DataSeries XSizes
    {
      get
      {
        return m_XSizes;
      }

      set
      {
        DataSeries.ReplaceDataSeries( m_Parent, ref m_XSizes, value );

        ReflectorReplicator replicator = new ReflectorReplicator();
        replicator.UpdateBackpointers( this, this );
      }
    }

    [ Category("Data Series") ]
    [ Description("Provides access to the Y size data series.") ]
    public DataSeries YSizes
    {
      get
      {
        return m_YSizes;
      }

      set
      {
        DataSeries.ReplaceDataSeries( m_Parent, ref m_YSizes, value );

        ReflectorReplicator replicator = new ReflectorReplicator();
        replicator.UpdateBackpointers( this, this );
      }
    }

     [ Category("Data Series") ]
    [ Description("Provides access to the z size data series.") ]
    public DataSeries ZSizes
    {
      get
      {
        return m_ZSizes;
      }

      set
      {
        DataSeries.ReplaceDataSeries( m_Parent, ref m_ZSizes, value );

        ReflectorReplicator replicator = new ReflectorReplicator();
        replicator.UpdateBackpointers( this, this );
      }
    }

    [ Category("Options" ) ]
    [ Description( "Defines the measurement units of the X sizes" ) ]
    public MeasurementUnits XSizesUnits
    {
      get
      {
        return m_XSizesUnits;
      }

      set
      {
        // Any unit other than Model or Scale throws and leaves the previous unit in place, because
        // the range and inflate code handles only these two.
        if( value != MeasurementUnits.Model && value != MeasurementUnits.Scale )
          throw new Exception( "Only Scale and Model measurement units are accepted." );

        m_XSizesUnits = value;
      }
    }

    [ Category("Options" ) ]
    [ Description( "Defines the measurement units of the Y sizes" ) ]
    public MeasurementUnits YSizesUnits
    {
      get
      {
        return m_YSizesUnits;
      }

      set
      {
        if( value != MeasurementUnits.Model && value != MeasurementUnits.Scale )
          throw new Exception( "Only Scale and Model measurement units are accepted." );

        m_YSizesUnits = value;
      }
    }

    [ Category("Options" ) ]
    [ Description( "Defines the measurement units of the Z sizes" ) ]
    public MeasurementUnits ZSizesUnits
    {
      get
      {
        return m_ZSizesUnits;
      }

      set
      {
        if( value != MeasurementUnits.Model && value != MeasurementUnits.Scale )
          throw new Exception( "Only Scale and Model measurement units are accepted." );

        m_ZSizesUnits = value;
      }
    }

    [ Category("Series Appearance" ) ]
    [ Description( "Controls the fill effects applied on the points" ) ]
    public Xceed.Chart.Standard.FillEffect ShapeFillEffect
    {
      get
      {
        return m_ShapeFillEffect;
      }
      set
      {
        m_ShapeFillEffect = value;
      }
    }

    [ Category("Series Appearance" ) ]
    [ Description( "Controls the line properties applied on the point borders" ) ]
    public Xceed.Chart.Standard.LineProperties ShapeBorder
    {
      get
      {
        return m_ShapeBorder;
      }
      set
      {
        m_ShapeBorder = value;
      }
    }

#endregion

#region Methods

    /// <summary>
    /// The parameter order is y, x, z, then x size, y size, z size. Each overload appends one entry
    /// to every series, keeping their lengths equal so GetCategoriesCount does not clip points.
    /// </summary>
    public void AddShape( double y, double x, double z, double xsize, double ysize, double zsize )
    {
      m_Values.Add( y );
      m_XValues.Add( x );
      m_ZValues.Add( z );
      m_YSizes.Add( ysize );
      m_XSizes.Add( xsize );
      m_ZSizes.Add( zsize );
    }

    public void AddShape( double y, double x, double z, double xsize, double ysize, double zsize, string label )
    {
      m_Values.Add( y );
      m_XValues.Add( x );
      m_ZValues.Add( z );
      m_YSizes.Add( ysize );
      m_XSizes.Add( xsize );
      m_ZSizes.Add( zsize );
      // A label is appended per point, so labels stay index-aligned with the values.
      m_Labels.Add( label );
    }

    public void AddShape( double y, double x, double z, double xsize, double ysize, double zsize, string label, Xceed.Chart.Standard.FillEffect pointFE )
    {
      m_Values.Add( y );
      m_XValues.Add( x );
      m_ZValues.Add( z );
      m_YSizes.Add( ysize );
      m_XSizes.Add( xsize );
      m_ZSizes.Add( zsize );
      m_Labels.Add( label );

      // A null per-point fill adds nothing, so FillEffects can end up holding fewer entries than
      // there are points.
      if( null != pointFE )
        m_Appearance.FillEffects.Add( pointFE );
    }

    public void AddShape( double y, double x, double z, double xsize, double ysize, double zsize, string label, Xceed.Chart.Standard.FillEffect pointFE,
		Xceed.Chart.Standard.LineProperties pointBorder )
    {
      m_Values.Add( y );
      m_XValues.Add( x );
      m_ZValues.Add( z );
      m_YSizes.Add( ysize );
      m_XSizes.Add( xsize );
      m_ZSizes.Add( zsize );
      m_Labels.Add( label );

      if( null != pointFE )
        m_Appearance.FillEffects.Add( pointFE );

      // As with fills, a null border is skipped and LineProperties may then be shorter than the
      // data series.
      if( null != pointBorder )
        m_Appearance.LineProperties.Add( pointBorder );
    }

    //**********************************************************

    public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
    {
      // The base collects its own series first. Each extra series is added only when its mask is
      // included and not excluded.
      DataSeriesCollection dsc = base.GetDataSeries( included, excluded, forceAlign );

      if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.ZValues ) )
      {
        dsc.Add( ZValues );
      }

      if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.XSizes ) )
      {
        dsc.Add( XSizes );
      }

      if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.YSizes ) )
      {
        dsc.Add( YSizes );
      }

      if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.ZSizes ) )
      {
        dsc.Add( ZSizes );
      }

      // Alignment happens only when the caller forces it and the collection is not already
      // aligned; otherwise the collection is returned as built.
      if( false == dsc.IsAligned() )
      {
        if( forceAlign )
        {
          dsc.Align();
        }
      }

      return dsc;
    }

#endregion

#region Protected methods

    /// <summary>
    /// In Scale units, returns the smallest value minus half the absolute size over all categories
    /// where neither entry is DBNull. For example, X 10 with size 4 gives 8, and X 9 with size -1
    /// gives 8.5, so the result is 8. If there are no categories, or all are skipped, it returns 0.
    /// </summary>
    protected Object GetDimensionMin( DimensionType dt )
    {
      DataSeries dsMain = null, dsSize = null;

      switch( dt )
      {
      case DimensionType.XDimension:
        // Model units return the plain minimum of the values; margin room for the sizes comes from
        // GetInflateMinMax instead.
        if( m_XSizesUnits == MeasurementUnits.Model )
          return (m_XValues.GetMinValueDbl());

        dsMain = m_XValues;
        dsSize = m_XSizes;
        break;

      case DimensionType.YDimension:
        if( m_YSizesUnits == MeasurementUnits.Model )
          return (m_Values.GetMinValueDbl());

        dsMain = m_Values;
        dsSize = m_YSizes;
        break;

      case DimensionType.ZDimension:
        if( m_ZSizesUnits == MeasurementUnits.Model )
          return (m_ZValues.GetMinValueDbl());

        dsMain = m_ZValues;
        dsSize = m_ZSizes;
        break;

      default:
        // Only the X, Y and Z dimensions are expected here.
        Debug.Assert( false );
        break;
      }

      double rMin = 0, rValue = 0, rSize = 0;
      object oValue, oSize;
      bool bFirst = true;
      // The count from GetCategoriesCount keeps nCat valid in both the value series and the size
      // series.
      int nCatCount = this.GetCategoriesCount();

      for( int nCat = 0; nCat < nCatCount; nCat++ )
      {
        oValue = dsMain.GetValueForIndex( nCat );
        oSize = dsSize.GetValueForIndex( nCat );

        // A missing value or missing size excludes the whole point from the range.
        if( oValue == (object)(System.DBNull.Value) ||
            oSize == (object)(System.DBNull.Value ) )
          continue;

        rValue = Utilities.CommonFunctions.ToDouble( oValue );
        rSize = Utilities.CommonFunctions.ToDouble( oSize );
        // The absolute value makes a negative size pad the range the same as a positive one.
        rSize = Math.Abs( rSize );

        // The first usable point seeds rMin, so any value works even when every value is far from
        // 0.
        if( bFirst )
        {
          rMin = rValue - (rSize / 2.0);
          bFirst = false;
        }
        else
        {
          if( rMin > rValue - (rSize / 2.0) )
            rMin = rValue - (rSize / 2.0);
        }
      }

      return rMin;
    }

    /// <summary>
    /// Mirrors GetDimensionMin, using value plus half the absolute size; for example, X 10 with
    /// size 4 gives 12. It returns 0 when no category qualifies.
    /// </summary>
    protected Object GetDimensionMax( DimensionType dt )
    {
      DataSeries dsMain = null, dsSize = null;

      switch( dt )
      {
      case DimensionType.XDimension:
        // Model units return the plain maximum of the values without size padding.
        if( m_XSizesUnits == MeasurementUnits.Model )
          return (m_XValues.GetMaxValueDbl());

        dsMain = m_XValues;
        dsSize = m_XSizes;
        break;

      case DimensionType.YDimension:
        if( m_YSizesUnits == MeasurementUnits.Model )
          return (m_Values.GetMaxValueDbl());

        dsMain = m_Values;
        dsSize = m_YSizes;
        break;

      case DimensionType.ZDimension:
        if( m_ZSizesUnits == MeasurementUnits.Model )
          return (m_ZValues.GetMaxValueDbl());

        dsMain = m_ZValues;
        dsSize = m_ZSizes;
        break;

      default:
        Debug.Assert( false );
        break;
      }

      double rMax = 0, rValue = 0, rSize = 0;
      object oValue, oSize;
      bool bFirst = true;
      int nCatCount = this.GetCategoriesCount();

      for( int nCat = 0; nCat < nCatCount; nCat++ )
      {

        oValue = dsMain.GetValueForIndex( nCat );
        oSize = dsSize.GetValueForIndex( nCat );

        if( oValue == (object)(System.DBNull.Value) ||
            oSize == (object )(System.DBNull.Value ) )
          continue;

        rValue = Utilities.CommonFunctions.ToDouble( oValue );
        rSize = Utilities.CommonFunctions.ToDouble( oSize );
        rSize = Math.Abs( rSize );

        if( bFirst )
        {
          // The first usable point seeds rMax, so negative-only data does not report 0.
          rMax = rValue + (rSize / 2.0);
          bFirst = false;
        }
        else
        {
          if( rMax < rValue + (rSize / 2.0) )
            rMax = rValue + (rSize / 2.0);
        }

      }

      return rMax;
    }

#endregion

  } // ShapeSeries

  /// <summary>
  /// Plots radius values from the main series against the Angles series; the angles are treated as
  /// degrees when formatted.
  /// </summary>
  [ Serializable ]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  public class PolarSeries : Series
  {
    #region Data members

    /// <summary>
    /// Border drawn along the polar line; it also serves as the legend line or mark border.
    /// </summary>
    internal LineProperties  m_PolarBorder;
    internal Standard.FillEffect m_PolarFillEffect;
    /// <summary>
    /// When set, RenderFirstLastSegment also draws the segment joining the last point back to the
    /// first.
    /// </summary>
    internal bool            m_bCloseContour;
    internal DataSeries      m_Angles;
    /// <summary>
    /// Line draws segments only. FilledArea also draws a triangle from the origin to each pair of
    /// consecutive points.
    /// </summary>
    internal PolarStyle      m_Style;

    #endregion Data members

    //**********************************************************

    #region Constructor

    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public PolarSeries()
      : base()
    {
      m_Style = PolarStyle.Line;

      m_PolarBorder = new LineProperties();

      m_PolarFillEffect = new Standard.FillEffect();

      m_Angles = new DataSeries( DataSeriesType.Double, "Angle",  DataSeriesMask.Angles );

      // Replaces the base axis bindings with the single vertical axis id 6 and no horizontal axis;
      // IsDisplayedOnAxis checks the same id.
      m_arrVerticalAxes.Clear();
      m_arrHorizontalAxes.Clear();
      m_arrVerticalAxes.Add( 6 );
    }

    #endregion Constructor

    //**********************************************************

    #region Base Overridables

    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public override void CreateNonSerializedObjects()
    {
      // Current and previous point objects and the segment are created only if missing; the
      // segment renderers read all three.
      base.CreateNonSerializedObjects();

      if( null == m_CurDataPoint )
      {
        m_CurDataPoint = new NPolarDataPoint();
      }

      if( null == m_PrevDataPoint )
      {
        m_PrevDataPoint = new NPolarDataPoint();
      }

      if( null == m_Segment )
      {
        m_Segment = new NSegment();
      }
    }

    internal override string GetSeriesTypeStr()
    {
      return "Polar";
    }

    internal override SeriesType GetSeriesType()
    {
      return SeriesType.Polar;
    }

    internal override string GetFormattedString( int index, string sFormatString )
    {
      if( sFormatString == null )
        return String.Empty;

      string strResult = sFormatString.Clone() as string;

      // The stored angle is formatted as-is for degrees and converted for radians; for example, 90
      // becomes 90 and about 1.5708, both using the Angles value format.
      double dbAngle = Utilities.CommonFunctions.ToDouble( m_Angles.GetValueForIndex( index ) );
      string dbInDegrees = m_Angles.ValueFormat.FormatValue( dbAngle );
      string dbInRadians = m_Angles.ValueFormat.FormatValue( dbAngle * Math.PI / 180 );

      strResult = strResult.Replace( "<angle_in_degrees>", dbInDegrees );
      strResult = strResult.Replace( "<angle_in_radians>", dbInRadians );

      strResult = base.GetFormattedString( index, strResult );

      return strResult;
    }

    internal override SeriesTolerance GetSeriesTolerance()
    {
      return SeriesTolerance.SelfAlike;
    }

    internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
    {
      info.Reset();

      if( false == m_bInflateMargins )
        return;

      // Marker size only inflates the margins when markers are visible, and depth only when
      // AutoDepth is off.
      if( m_Markers.Visible == true )
      {
        info.InflateWithSizeWidth( axis, m_Markers.m_fWidth );
        info.InflateWithSizeHeight( axis, m_Markers.m_fHeight );

        if( m_Markers.AutoDepth == false )
        {
          info.InflateWithSizeDepth( axis, m_Markers.m_fDepth );
        }
      }
    }

    internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
    {
      rMin = rMin - 1;
      rMax = rMax + 1;
    }

    internal override void PrepareForRender()
    {
      // The polar axis is taken as the vertical axis, and the horizontal and depth axes are
      // cleared.
      m_VerticalAxis   = (VerticalAxis)m_Chart.Axis( StandardAxis.Polar );
      m_HorizontalAxis = null;
      m_DepthAxis       = null;
    }

    internal override void RenderCurPrevSegment()
    {
      // Both renderers are called for every pair. Each returns early unless the render mode and
      // style fit, so lines come out in the line pass and triangles in the fill passes.
      RenderPolarLineSegment();

      RenderPolarPolygonSegment();
    }

    internal override void RenderFirstLastSegment()
    {
      // The first-to-last segment is drawn only when CloseContour is set.
      if( m_bCloseContour == false )
        return;

      RenderPolarLineSegment();

      RenderPolarPolygonSegment();
    }

    internal override void PopulateLegendSeries()
    {
      LegendDataItem li = new LegendDataItem( GetLegendMarkShape() );
      li.Text = m_sName;

      // Visible markers show both the polar line and the marker. Otherwise the style decides
      // between a line only and a filled mark with a border.
      if( m_Markers.m_bVisible )
      {
        li.m_LineProps   = m_PolarBorder;
        li.m_MarkLineProps = m_Markers.Border;
        li.m_MarkFillEffect  = m_Markers.FillEffect;
      }
      else
      {
        switch( m_Style )
        {
        case PolarStyle.Line:
          li.m_LineProps = m_PolarBorder;
          break;

        case PolarStyle.FilledArea:
          li.m_MarkLineProps = m_PolarBorder;
          li.m_MarkFillEffect = m_PolarFillEffect;
          break;

        default:
          Debug.Assert( false, "new style?" );
          break;
        }
      }

      m_Chart.m_Legend.Data.Items.AddEx( li );
    }

    internal override LegendMarkShape GetLegendMarkShape()
    {
      // Markers take precedence. A filled area without markers shows a rectangle, and a plain line
      // shows no mark.
      if( m_Markers.m_bVisible )
        return( SeriesBase.GetShapeFromPointStyle( m_Markers.m_Style ) );

      if( m_Style == PolarStyle.FilledArea )
        return ( LegendMarkShape.Rectangle );

      return ( LegendMarkShape.None );
    }

    internal override bool HasLegendLine()
    {
      return (m_Style == PolarStyle.Line);
    }

    internal override void GetLegendLineInfo( out LineProperties lp )
    {
      // With the Line style or visible markers, the legend line uses the current data point's line
      // properties; otherwise the base decides.
      if( m_Style == PolarStyle.Line || m_Markers.Visible == true )
      {
        lp = m_CurDataPoint.m_LineProps;
      }
      else
      {
        base.GetLegendLineInfo( out lp );
      }
    }

    internal override bool SupportsMarkers()
    {
      return true;
    }

    internal override int GetCategoriesCount()
    {
      int nCatCount = base.GetCategoriesCount();

      // Points beyond the end of the shorter of the radius and angle series are ignored.
      nCatCount = Math.Min( nCatCount, Angles.Count );

      return nCatCount;
    }

    internal override void SetDataSeries( DataSeriesCollection col )
    {
      base.SetDataSeries( col );

      foreach( DataSeries ds in col )
      {
        // Only a series tagged with the Angles mask replaces the angle series; all others are left
        // to the base.
        if( ds.m_DataSeriesMask == DataSeriesMask.Angles )
        {
          this.Angles = ds;
        }
        else
        {
          continue;
        }
      }
    }

    #endregion Base Overridables

    //**********************************************************

    #region Properties

    [ Category("Data Series") ]
    [ Description("Provides access to the data series holding the polar angles.") ]
    public DataSeries Angles
    {
      get
      {
        return m_Angles;
      }

      set
      {
        DataSeries.ReplaceDataSeries( this, ref m_Angles, value );

        ReflectorReplicator replicator = new ReflectorReplicator();
        replicator.UpdateBackpointers( this, this );
      }
    }

    [ Category( "Ambient Apperance" ) ]
    [ Description( "The line properties applied on the polar line." ) ]
    public LineProperties PolarBorder
    {
      get{ return m_PolarBorder; }
      set{ m_PolarBorder = value; }
    }

    [ Category( "Ambient Apperance" ) ]
    [ Description( "The FillEffect controlling the filling of the polar area." ) ]
    public Standard.FillEffect PolarFillEffect
    {
      get{ return m_PolarFillEffect; }
      set{ m_PolarFillEffect = value; }
    }

    [ Category( "Options" ) ]
    [ Description( "Controls the polar style." ) ]
    public PolarStyle Style
    {
      get
      {
        return m_Style;
      }

      set
      {
        m_Style = value;
      }
    }

    [ Category( "Options" ) ]
    [ Description( "Instructs the polar series to connect the first and last polar points." ) ]
    public bool CloseContour
    {
      get
      {
        return m_bCloseContour;
      }

      set
      {
        m_bCloseContour = value;
      }
    }

    #endregion Properties

    #region Methods

    public void AddPolar( double radius, double angle )
    {
      // Radius comes first, then angle. Every overload appends to both series so their lengths
      // stay equal.
      m_Values.Add( radius );
      m_Angles.Add( angle );
    }

    public void AddPolar( double radius, double angle, string label )
    {
      m_Values.Add( radius );
      m_Angles.Add( angle );
      m_Labels.Add( label );
    }

    public void AddPolar( double radius, double angle, string label,
                      Standard.FillEffect pointFE )
    {
      m_Values.Add( radius );
      m_Angles.Add( angle );
      m_Labels.Add( label );

      // A null per-point fill or border adds nothing, so the appearance lists may be shorter than
      // the points.
      if( null != pointFE )
        m_Appearance.FillEffects.Add( pointFE );
    }

    public void AddPolar( double radius, double angle, string label,
                      Standard.FillEffect pointFE, LineProperties pointBorder )
    {
      m_Values.Add( radius );
      m_Angles.Add( angle );
      m_Labels.Add( label );

      if( null != pointFE )
        m_Appearance.FillEffects.Add( pointFE );

      if( null != pointBorder )
        m_Appearance.LineProperties.Add( pointBorder );
    }

    #endregion Methods

    //**********************************************************

    #region Public overrides

    public override DataSeriesCollection GetDataSeries(
      DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
    {
      DataSeriesCollection dsc =
        base.GetDataSeries( included, excluded, forceAlign );

      // The angle series is appended only when its mask is included and not excluded. Alignment
      // then follows the same forceAlign rule as in ShapeSeries.
      if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Angles ) )
      {
        dsc.Add( Angles );
      }

      if( false == dsc.IsAligned() )
      {
        if( forceAlign )
        {
          dsc.Align();
        }
      }

      return dsc;
    }

    public override void DisplayOnAxis( int axisId, bool display )
    {
      // The axis binding is fixed, so every call throws regardless of its arguments.
      throw new Exception( "The polar series are always displayed on the one and only polar axis" );
    }

    public override bool IsDisplayedOnAxis( int axisId )
    {
      // Only id 6, the one set in the constructor, reports true.
      if( axisId == 6 )
        return ( true );

      return ( false );
    }

    #endregion Public overrides

    //**********************************************************

    #region Protected methods

    protected void RenderPolarPolygonSegment()
    {
      PolarAxis md;

      // Triangles are skipped in the line pass and for styles other than FilledArea.
      if( m_RenderMode == RenderMode.rmLines )
        return;

      if( m_Style != PolarStyle.FilledArea )
        return;

      // The triangle fans from the origin to the previous and current centers. The origin takes
      // the current point's z so the triangle lies in that point's depth plane.
      m_PrevDataPoint.GetCenter( ref m_Scene.Triangle.v2 );
      m_CurDataPoint.GetCenter( ref m_Scene.Triangle.v3 );

      md = (PolarAxis)m_Chart.Axis( StandardAxis.Polar );
      m_Scene.Triangle.v1.SetXYZ( 0, 0, m_Scene.Triangle.v3.z );

      Standard.CommonFunctions.RenderPrimitive(
        m_Scene,
        m_RenderMode,
        m_Scene.Triangle,
        m_Segment.m_FillEffect,
        m_Segment.m_LineProps );
    }

    protected void RenderPolarLineSegment()
    {
      Color clrCur;

      // Lines are drawn only in the line pass. The current point is drawn as a dot at the line
      // width, then the segment from the previous point to the current one.
      if( m_RenderMode != RenderMode.rmLines )
        return;

      // When the segment line cannot render, the method returns before drawing anything, so the
      // point dot is skipped as well.
      if( m_Segment.m_LineProps.CanRender() == false )
        return;

      // The dot uses the current point's line color and width. The segment then uses the segment's
      // own line properties, applied through Activate.
      clrCur = m_CurDataPoint.m_LineProps.Color;

      m_CurDataPoint.GetCenter( ref m_Scene.Point.v );
      m_Scene.Point.PointSize = (float) m_CurDataPoint.m_LineProps.Width;

      m_Scene.SetColorNF( ref clrCur );
      m_Scene.Point.RenderBorder();

      m_PrevDataPoint.GetCenter( ref m_Scene.Line.v1 );
      m_CurDataPoint.GetCenter( ref m_Scene.Line.v2 );

      m_Segment.m_LineProps.Activate( m_Scene );
      m_Scene.Line.RenderBorder();
    }

    /// <summary>
    /// Returns this series' position among polar series only, found by walking the collection by
    /// type. For example, in [Bar, Polar A, Line, Polar B], B returns 1. If the series is not
    /// found, it returns -1 after a debug assert.
    /// </summary>
    internal int GetPolarSeriesIndex()
    {
      int count = 0;
      int tmp = m_SeriesCollection.GetFirstFromType( SeriesType.Polar );

      while( tmp != -1 )
      {
        PolarSeries tmpser = (PolarSeries)m_SeriesCollection[ tmp ];

        if( tmpser == this )
          return( count );

        tmp = m_SeriesCollection.GetNextFromType( SeriesType.Polar, tmp );
        count++;
      }

      Debug.Assert( false, "check this out" );
      return( -1 );
    }

    /// <summary>
    /// Offset is half the marker depth when markers are visible with fixed depth, plus
    /// s_fStippleFixPL times (polar index + 1). For example, a depth of 10 at index 1 gives 5 plus
    /// two steps, so each polar series gets a distinct depth.
    /// </summary>
    internal float GetPolarSeriesZOffset()
    {
      float fDelta = 0;

      if( true == Markers.Visible )
      {
        if( false == m_Markers.m_bAutoDepth )
        {
          fDelta = (float)( Markers.Depth / 2.0 );
        }
      }

      fDelta += Standard.CommonFunctions.s_fStippleFixPL;
      fDelta += GetPolarSeriesIndex() * Standard.CommonFunctions.s_fStippleFixPL;

      return fDelta;
    }

    #endregion Protected methods

  }//PolarSeries
}
