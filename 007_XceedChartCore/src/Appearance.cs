using System;
using System.ComponentModel;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Where the data points of a series take their fill effect and line properties from: the
	/// series-wide ones, the per-point lists FillEffects and LineProperties, or the predefined
	/// colours.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class Appearance
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public Appearance()
		{
			m_FillMode = AppearanceFillMode.Series;
			m_LineMode = AppearanceLineMode.Series;
			m_FillEffects = new DataSeries( DataSeriesType.FillEffect, "Fill Effects", DataSeriesMask.FillEffects );
			m_LineProperties = new DataSeries( DataSeriesType.LineProperties, "Line Properties", DataSeriesMask.LineProperties );
		}

		#endregion

		#region Properties

		[Category( "Appearance" )]
		[Description( "Controls where the data points take their fill effects from." )]
		public AppearanceFillMode FillMode
		{
			get { return m_FillMode; }
			set { m_FillMode = value; }
		}

		[Category( "Appearance" )]
		[Description( "Controls where the data points take their line properties from." )]
		public AppearanceLineMode LineMode
		{
			get { return m_LineMode; }
			set { m_LineMode = value; }
		}

		[Category( "Appearance" )]
		[Description( "The fill effects of the data points, used in DataPoints fill mode." )]
		public DataSeries FillEffects
		{
			get { return m_FillEffects; }
			set { m_FillEffects = value; }
		}

		[Category( "Appearance" )]
		[Description( "The line properties of the data points, used in DataPoints line mode." )]
		public DataSeries LineProperties
		{
			get { return m_LineProperties; }
			set { m_LineProperties = value; }
		}

		#endregion

		#region Back pointers

		/// <summary>
		/// Binds the objects the appearance owns (the per-point fill effects) to the series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			ReflectorReplicator replicator = new ReflectorReplicator();
			replicator.UpdateBackpointers( this, parent );
		}

		#endregion

		#region Fields

		internal AppearanceFillMode m_FillMode;
		internal AppearanceLineMode m_LineMode;
		internal DataSeries m_FillEffects;
		internal DataSeries m_LineProperties;

		#endregion
	}
}
