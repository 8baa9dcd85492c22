using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// One chart of a chart control: its series, axes and walls in a model box of Width x Height
	/// x Depth centred on the origin, seen through the camera of its 3D view.
	/// </summary>
	/// <remarks>
	/// X runs from BeginX (left) to EndX, Y from BeginY (floor) to EndY, and Z from BeginZ
	/// (front) back to EndZ. The outer bounds add the width of the visible walls.
	/// </remarks>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class Chart : IRebindableParent, ICloneable
	{
		#region Constructors

		public Chart()
		{
			m_sName = "Chart";
			m_fWidth = 55;
			m_fHeight = 55;
			m_fDepth = 20;
			m_PredefinedChartStyle = PredefinedChartStyle.Vertical;
			m_LightModel = new LightModel();
			m_Chart3DView = new Chart3DView();
			m_Series = new SeriesCollection();
			m_Axes = new AxisCollection();

			m_Walls = new ChartWallCollection();
			m_Walls.AddNoRebind( new ChartWall( ChartWallType.Left, true ) );
			m_Walls.AddNoRebind( new ChartWall( ChartWallType.Back, true ) );
			m_Walls.AddNoRebind( new ChartWall( ChartWallType.Right, false ) );
			m_Walls.AddNoRebind( new ChartWall( ChartWallType.Front, false ) );
			m_Walls.AddNoRebind( new ChartWall( ChartWallType.Floor, true ) );
			m_Walls.AddNoRebind( new PolarWall() );

			UpdateBackpointers( null );
		}

		#endregion

		#region Properties

		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

		public AxisCollection Axes
		{
			get { return m_Axes; }
			set
			{
				m_Axes = value;
				m_Axes.UpdateBackpointers( this );
			}
		}

		public SeriesCollection Series
		{
			get { return m_Series; }
			set
			{
				m_Series = value;
				m_Series.UpdateBackpointers( this );
			}
		}

		public ChartWallCollection Walls
		{
			get { return m_Walls; }
			set
			{
				m_Walls = value;
				m_Walls.UpdateBackpointers( this );
			}
		}

		public LightModel LightModel
		{
			get { return m_LightModel; }
			set { m_LightModel = value; }
		}

		public Chart3DView Chart3DView
		{
			get { return m_Chart3DView; }
			set { m_Chart3DView = value; }
		}

		/// <summary>
		/// The camera the chart is seen through; it belongs to the 3D view.
		/// </summary>
		public GLCamera Camera
		{
			get { return m_Chart3DView.m_Camera; }
		}

		/// <summary>
		/// The area of the canvas the chart is fitted into, in percent of the canvas.
		/// </summary>
		public RectangleF Margins
		{
			get { return Camera.Margins; }
			set { Camera.Margins = value; }
		}

		/// <summary>
		/// The orientation of the chart. Horizontal styles turn the view by 90 degrees and place the
		/// axes for it.
		/// </summary>
		public PredefinedChartStyle PredefinedChartStyle
		{
			get { return m_PredefinedChartStyle; }
			set
			{
				m_PredefinedChartStyle = value;
				m_Axes.InitFromChartStyle();

				switch( value )
				{
					case PredefinedChartStyle.HorizontalLeft:	m_Chart3DView.ViewerRotation = 270; break;
					case PredefinedChartStyle.HorizontalRight:	m_Chart3DView.ViewerRotation = 90; break;
					default:									m_Chart3DView.ViewerRotation = 0; break;
				}
			}
		}

		public float Width
		{
			get { return m_fWidth; }
			set { m_fWidth = value; }
		}

		public float Height
		{
			get { return m_fHeight; }
			set { m_fHeight = value; }
		}

		public float Depth
		{
			get { return m_fDepth; }
			set { m_fDepth = value; }
		}

		public float BeginX		{ get { return -m_fWidth / 2; } }
		public float EndX		{ get { return m_fWidth / 2; } }
		public float BeginY		{ get { return -m_fHeight / 2; } }
		public float EndY		{ get { return m_fHeight / 2; } }
		public float BeginZ		{ get { return m_fDepth / 2; } }
		public float EndZ		{ get { return -m_fDepth / 2; } }

		public float OuterBeginX	{ get { return BeginX - GetWallWidth( ChartWallType.Left ); } }
		public float OuterEndX		{ get { return EndX + GetWallWidth( ChartWallType.Right ); } }
		public float OuterBeginY	{ get { return BeginY - GetWallWidth( ChartWallType.Floor ); } }
		public float OuterBeginZ	{ get { return BeginZ + GetWallWidth( ChartWallType.Front ); } }
		public float OuterEndZ		{ get { return EndZ - GetWallWidth( ChartWallType.Back ); } }

		#endregion

		#region Methods

		public Axis Axis( StandardAxis axis )
		{
			return m_Axes.GetAxis( (int)axis );
		}

		public Axis Axis( int nAxisId )
		{
			return m_Axes.GetAxis( nAxisId );
		}

		public ChartWall Wall( ChartWallType type )
		{
			return m_Walls.GetWall( type );
		}

		/// <summary>
		/// The scene of the control that shows the chart, or null while the chart is not in one.
		/// </summary>
		public ChartControlScene GetScene()
		{
			return ( m_ChartControl != null ) ? m_ChartControl.m_ChartControlScene : null;
		}

		float GetWallWidth( ChartWallType type )
		{
			ChartWall wall = m_Walls.GetWall( type );
			return ( wall == null || GetChartMode() != SeriesType.Bar ) ? 0 : wall.GetRenderWidth();
		}

		/// <summary>
		/// Polar when the chart has a polar series, Radar when it has a radar series, Pie when it
		/// has a pie series (drawn with no walls or axes), and Bar for a chart with a box, walls
		/// and the standard axes.
		/// </summary>
		SeriesType GetChartMode()
		{
			if( m_Series.GetFirstFromType( SeriesType.Polar ) != -1 )
				return SeriesType.Polar;
			if( m_Series.GetFirstFromType( SeriesType.Radar ) != -1 )
				return SeriesType.Radar;
			if( m_Series.GetFirstFromType( SeriesType.Pie ) != -1 )
				return SeriesType.Pie;
			return SeriesType.Bar;
		}

		/// <summary>
		/// Prepares the series, computes the scales of the axes and fills the legend; then fits the
		/// camera to the model box.
		/// </summary>
		internal void PrepareForRender()
		{
			foreach( ChartWall wall in m_Walls )
				wall.PrepareForRender();

			foreach( SeriesBase series in m_Series )
				series.PrepareForRender();

			m_Axes.PrepareForRender();

			SeriesType mode = GetChartMode();
			if( mode == SeriesType.Radar )
			{
				RadarAxis radar = (RadarAxis)Axis( StandardAxis.Radar );
				radar.CalculateRadarParameters();
				radar.CalculateScaleAndRuler();
				radar.CalculateCenterAndDimensions();
			}
			else if( mode == SeriesType.Polar )
			{
				Axis polar = Axis( StandardAxis.Polar );
				polar.CalculateScaleAndRuler();
				polar.CalculateCenterAndDimensions();
			}

			if( m_Legend != null )
			{
				foreach( SeriesBase series in m_Series )
				{
					if( !series.m_bVisible )
						continue;

					switch( series.m_Legend.m_Mode )
					{
						case SeriesLegendMode.Auto:		series.PopulateLegendSeries(); break;
						case SeriesLegendMode.ByData:	series.PopulateLegendDataPoints(); break;
						case SeriesLegendMode.Custom:	series.PopulateLegendSeriesCustom(); break;
					}
				}
			}

			GLCamera camera = Camera;
			if( mode == SeriesType.Bar )
			{
				camera.ModelBegin = new GLVector( OuterBeginX, OuterBeginY, OuterEndZ );
				camera.ModelEnd = new GLVector( OuterEndX, EndY, OuterBeginZ );
			}
			else
			{
				// the radar centre is raised to the depth of the chart
				camera.ModelBegin = new GLVector( BeginX, BeginY, Math.Min( EndZ, 0 ) );
				camera.ModelEnd = new GLVector( EndX, EndY, Math.Max( BeginZ, mode == SeriesType.Radar ? m_fDepth : 0 ) );
			}
		}

		/// <summary>
		/// Draws the walls, the axes and the series for one render pass.
		/// </summary>
		internal void Render( ChartControlScene scene, RenderMode rm )
		{
			SeriesType mode = GetChartMode();

			switch( mode )
			{
				case SeriesType.Polar:
					ChartWall polarWall = m_Walls.GetWall( ChartWallType.Polar );
					if( polarWall != null )
						polarWall.Render( scene, rm );
					Axis( StandardAxis.Polar ).Render( scene, rm );
					break;

				case SeriesType.Radar:
					Axis( StandardAxis.Radar ).Render( scene, rm );
					break;

				case SeriesType.Pie:
					break;

				default:
					foreach( ChartWall wall in m_Walls )
					{
						if( wall.m_Type != ChartWallType.Polar )
							wall.Render( scene, rm );
					}
					m_Axes.Render( scene, rm );
					break;
			}

			foreach( SeriesBase series in m_Series )
				series.Render( scene, rm );

			// what is drawn after the series belongs to none of their data points in the image map
			scene.SetEventSink( null, 0 );
		}

		#endregion

		#region IRebindableParent

		public bool CanConvertTo( Type type )
		{
			return type.IsInstanceOfType( this ) || ( m_ChartControl != null && m_ChartControl.CanConvertTo( type ) );
		}

		public object ConvertTo( Type type )
		{
			if( type.IsInstanceOfType( this ) )
				return this;
			return ( m_ChartControl != null ) ? m_ChartControl.ConvertTo( type ) : null;
		}

		/// <summary>
		/// Binds the chart to the control that holds it, and its axes, series and walls to the chart.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_ChartControl = ( parent != null ) ? parent.ConvertTo( typeof( ChartControlBase ) ) as ChartControlBase : null;
			new ReflectorReplicator().UpdateBackpointers( this, this );
		}

		/// <summary>
		/// Recreates what a loaded chart does not keep: the objects its axes and series compute with.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void CreateNonSerializedObjects()
		{
			m_Axes.CreateNonSerializedObjects();
			m_Series.CreateNonSerializedObjects();
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		string m_sName;
		float m_fWidth;
		float m_fHeight;
		float m_fDepth;
		PredefinedChartStyle m_PredefinedChartStyle;
		LightModel m_LightModel;
		Chart3DView m_Chart3DView;

		internal AxisCollection m_Axes;
		internal SeriesCollection m_Series;
		internal ChartWallCollection m_Walls;

		/// <summary>
		/// The legend the series of the chart fill; the control sets it before each render.
		/// </summary>
		[NonSerialized]
		internal Legend m_Legend;

		[NonSerialized]
		internal ChartControlBase m_ChartControl;

		#endregion
	}
}
