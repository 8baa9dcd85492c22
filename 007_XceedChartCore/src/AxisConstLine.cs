using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A constant line (or plane) drawn across the chart at the value m_dValue of its axis. With
	/// m_bEnableBeginEnd set it spans only m_dBeginValue..m_dEndValue of the axis m_BeginEndAxisId.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AxisConstLine
	{
		#region Constructors

		public AxisConstLine()
		{
			m_Style = ConstLineStyle.Line;
			m_dValue = 0;
			m_dBeginValue = 0;
			m_dEndValue = 0;
			m_bEnableBeginEnd = false;
			m_BeginEndAxisId = 0;
			m_LineProps = new LineProperties();
			m_FillEffect = new FillEffect();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether the const line is drawn as a line or as a plane.
		/// </summary>
		[Description( "Specifies whether the const line is a line or a plane." )]
		public ConstLineStyle Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}

		/// <summary>
		/// The axis value at which the const line is drawn.
		/// </summary>
		[Description( "Specifies the value of the const line." )]
		public double Value
		{
			get { return m_dValue; }
			set { m_dValue = value; }
		}

		/// <summary>
		/// Whether the const line spans only the begin and end values of its reference axis.
		/// </summary>
		[Description( "Specifies whether the const line is limited by begin and end values." )]
		public bool EnableBeginEnd
		{
			get { return m_bEnableBeginEnd; }
			set { m_bEnableBeginEnd = value; }
		}

		/// <summary>
		/// Line properties of the const line (the border, for planes).
		/// </summary>
		[Description( "Specifies the line properties of the const line." )]
		public LineProperties LineProperties
		{
			get { return m_LineProps; }
			set { m_LineProps = value; }
		}

		#endregion

		#region Fields

		ConstLineStyle m_Style;
		public double m_dValue;
		public double m_dBeginValue;
		public double m_dEndValue;
		public bool m_bEnableBeginEnd;
		public int m_BeginEndAxisId;
		public LineProperties m_LineProps;
		public FillEffect m_FillEffect;

		#endregion
	}
}
