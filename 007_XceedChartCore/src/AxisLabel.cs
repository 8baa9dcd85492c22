using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A custom axis label: a text placed m_fOffset away from the axis point of m_dValue, in the
	/// direction m_nAngle (degrees), with an optional leader line.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AxisLabel
	{
		#region Constructors

		public AxisLabel()
		{
			m_dValue = 0;
			m_sText = "";
			m_nAngle = 0;
			m_fOffset = 0;
			m_TextProps = new ChartText();
			m_LineProps = new LineProperties();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Text properties of the label.
		/// </summary>
		[Description( "Specifies the text properties of the label." )]
		public ChartText TextProps
		{
			get { return m_TextProps; }
			set { m_TextProps = value; }
		}

		/// <summary>
		/// Line properties of the leader line.
		/// </summary>
		[Description( "Specifies the properties of the line that links the label to the axis." )]
		public LineProperties LineProps
		{
			get { return m_LineProps; }
			set { m_LineProps = value; }
		}

		#endregion

		#region Fields

		public double m_dValue;
		public string m_sText;
		public int m_nAngle;
		public float m_fOffset;
		ChartText m_TextProps;
		LineProperties m_LineProps;

		#endregion
	}
}
