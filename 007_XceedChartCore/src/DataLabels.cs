using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The texts drawn at the data points of a series: which points get one, the text template
	/// (for example "&lt;value&gt; &lt;label&gt;"), the text style and the arrow that joins the
	/// text to its point.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class DataLabels
	{
		#region Constructor

		/// <summary>
		/// Every data point gets a label at its value end, above a short black arrow.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public DataLabels()
		{
			m_Mode = DataLabelsMode.Every;
			m_sFormat = "<value>";
			m_nDrawEvery = 1;
			m_fArrowLength = 5.0f;
			m_VerticalAlign = VerticalAlign.Top;
			m_ArrowLine = new LineProperties( 1, Color.Black );
			m_Text = new ChartText();
		}

		#endregion

		#region Properties

		[Category( "Data Labels" )]
		[Description( "Controls which data points display a label." )]
		public DataLabelsMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		[Category( "Data Labels" )]
		[Description( "Controls the text of the labels, for example \"<value> <label>\"." )]
		public string Format
		{
			get { return m_sFormat; }
			set { m_sFormat = value; }
		}

		[Category( "Data Labels" )]
		[Description( "Controls the style of the label texts." )]
		public ChartText Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		[Category( "Data Labels" )]
		[Description( "Controls the line of the arrows that join the labels to their data points." )]
		public LineProperties ArrowLine
		{
			get { return m_ArrowLine; }
			set { m_ArrowLine = value; }
		}

		[Category( "Data Labels" )]
		[Description( "Controls the length of the arrows in model units." )]
		public float ArrowLength
		{
			get { return m_fArrowLength; }
			set { m_fArrowLength = value; }
		}

		[Category( "Data Labels" )]
		[Description( "Only every n-th data point, starting with the first, displays a label." )]
		public int DrawEvery
		{
			get { return m_nDrawEvery; }
			set { m_nDrawEvery = ( value < 1 ) ? 1 : value; }
		}

		[Category( "Data Labels" )]
		[Description( "Controls where the arrows start on their data points: at the top, centre or bottom." )]
		public VerticalAlign VerticalAlign
		{
			get { return m_VerticalAlign; }
			set { m_VerticalAlign = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Tells whether the data point with this index gets a label.
		/// </summary>
		public bool CanDraw( int nIndex )
		{
			return ( m_Mode == DataLabelsMode.Every ) && ( nIndex % m_nDrawEvery == 0 );
		}

		/// <summary>
		/// Binds the objects the labels own (text, arrow line) to the series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			ReflectorReplicator replicator = new ReflectorReplicator();
			replicator.UpdateBackpointers( this, parent );
		}

		#endregion

		#region Fields

		internal DataLabelsMode m_Mode;
		internal string m_sFormat;
		internal ChartText m_Text;
		internal LineProperties m_ArrowLine;
		internal float m_fArrowLength;
		internal int m_nDrawEvery;
		internal VerticalAlign m_VerticalAlign;

		#endregion
	}
}
