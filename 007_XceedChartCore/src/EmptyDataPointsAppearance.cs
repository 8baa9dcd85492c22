using System;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// How a series shows its empty data points, those whose stored value is DBNull: drawn like
	/// the others, or as a marker only.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class EmptyDataPointsAppearance
	{
		#region Constructor

		/// <summary>
		/// Empty points are drawn normally by default; the marker used in Marker mode is visible.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public EmptyDataPointsAppearance()
		{
			m_Mode = EmptyDataPointsAppearanceMode.Normal;
			m_Markers = new Markers();
			m_Markers.m_bVisible = true;
		}

		#endregion

		#region Properties

		[Category( "Appearance" )]
		[Description( "Controls how the empty data points are displayed." )]
		public EmptyDataPointsAppearanceMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		[Category( "Appearance" )]
		[Description( "Controls the markers displayed at the empty data points in Marker mode." )]
		public Markers Markers
		{
			get { return m_Markers; }
			set { m_Markers = value; }
		}

		#endregion

		#region Fields

		internal EmptyDataPointsAppearanceMode m_Mode;
		internal Markers m_Markers;

		#endregion
	}
}
