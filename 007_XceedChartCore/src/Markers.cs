using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The marks drawn at the data points of a series (or at its empty data points): their
	/// visibility, shape, size and appearance.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class Markers
	{
		#region Constructor

		/// <summary>
		/// Markers are hidden by default; when shown they are small bars that take the depth of
		/// their series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public Markers()
		{
			m_bVisible = false;
			m_Style = PointStyle.Bar;
			m_fWidth = 2.5f;
			m_fHeight = 2.5f;
			m_fDepth = 2.5f;
			m_bAutoDepth = true;
			m_Border = new LineProperties();
			m_FillEffect = new FillEffect( Color.White );
		}

		#endregion

		#region Properties

		[Category( "Markers" )]
		[Description( "Controls the visibility of the markers." )]
		public bool Visible
		{
			get { return m_bVisible; }
			set { m_bVisible = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the shape of the markers." )]
		public PointStyle Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the width of the markers in model units." )]
		public float Width
		{
			get { return m_fWidth; }
			set { m_fWidth = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the height of the markers in model units." )]
		public float Height
		{
			get { return m_fHeight; }
			set { m_fHeight = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the depth of the markers in model units, when AutoDepth is off." )]
		public float Depth
		{
			get { return m_fDepth; }
			set { m_fDepth = value; }
		}

		[Category( "Markers" )]
		[Description( "Specifies whether the markers take the depth of their data point." )]
		public bool AutoDepth
		{
			get { return m_bAutoDepth; }
			set { m_bAutoDepth = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the border of the markers." )]
		public LineProperties Border
		{
			get { return m_Border; }
			set { m_Border = value; }
		}

		[Category( "Markers" )]
		[Description( "Controls the fill effect of the markers." )]
		public FillEffect FillEffect
		{
			get { return m_FillEffect; }
			set { m_FillEffect = value; }
		}

		#endregion

		#region Back pointers

		/// <summary>
		/// Binds the objects the markers own (fill effect, border) to the series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			ReflectorReplicator replicator = new ReflectorReplicator();
			replicator.UpdateBackpointers( this, parent );
		}

		#endregion

		#region Fields

		internal bool m_bVisible;
		internal PointStyle m_Style;
		internal float m_fWidth;
		internal float m_fHeight;
		internal float m_fDepth;
		internal bool m_bAutoDepth;
		internal LineProperties m_Border;
		internal FillEffect m_FillEffect;

		#endregion
	}
}
