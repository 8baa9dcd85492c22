using System;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// What a series shows in the chart's legend: one item for the series, one item per data
	/// point (with text from the Format template), the series' own custom items, or nothing.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class SeriesLegend
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public SeriesLegend()
		{
			m_Mode = SeriesLegendMode.Auto;
			m_sFormat = "<label>";
		}

		#endregion

		#region Properties

		[Category( "Legend" )]
		[Description( "Controls what the series displays in the legend." )]
		public SeriesLegendMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		[Category( "Legend" )]
		[Description( "Controls the text of the legend items of the data points, for example \"<value> <label>\"." )]
		public string Format
		{
			get { return m_sFormat; }
			set { m_sFormat = value; }
		}

		#endregion

		#region Fields

		internal SeriesLegendMode m_Mode;
		internal string m_sFormat;

		#endregion
	}
}
