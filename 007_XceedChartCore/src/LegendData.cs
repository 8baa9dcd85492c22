using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The contents of a legend: its items, laid out as a table, and the lines of that table.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class LegendData : ICloneable
	{
		#region Constructors

		public LegendData()
		{
			Items = new LegendDataItemCollection();
			m_HorizontalLinesProps = new LineProperties( 0, Color.Black );
			m_VerticalLinesProps = new LineProperties( 0, Color.Black );
			m_OutlineHorizontalLinesProps = new LineProperties( 0, Color.Black );
			m_OutlineVerticalLinesProps = new LineProperties( 0, Color.Black );
		}

		#endregion

		#region Properties

		/// <summary>
		/// The lines between the rows.
		/// </summary>
		public LineProperties HorizontalLinesProps
		{
			get { return m_HorizontalLinesProps; }
			set { m_HorizontalLinesProps = value; }
		}

		/// <summary>
		/// The line between the marks and the texts.
		/// </summary>
		public LineProperties VerticalLinesProps
		{
			get { return m_VerticalLinesProps; }
			set { m_VerticalLinesProps = value; }
		}

		/// <summary>
		/// The top and bottom lines of the table.
		/// </summary>
		public LineProperties OutlineHorizontalLinesProps
		{
			get { return m_OutlineHorizontalLinesProps; }
			set { m_OutlineHorizontalLinesProps = value; }
		}

		/// <summary>
		/// The left and right lines of the table.
		/// </summary>
		public LineProperties OutlineVerticalLinesProps
		{
			get { return m_OutlineVerticalLinesProps; }
			set { m_OutlineVerticalLinesProps = value; }
		}

		#endregion

		#region Methods

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		public LegendDataItemCollection Items;

		LineProperties m_HorizontalLinesProps;
		LineProperties m_VerticalLinesProps;
		LineProperties m_OutlineHorizontalLinesProps;
		LineProperties m_OutlineVerticalLinesProps;

		#endregion
	}
}
