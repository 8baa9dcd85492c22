using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// One row of a legend: a mark (shape, border and fill), an optional line sample and a text.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class LegendDataItem : ICloneable
	{
		#region Constructors

		public LegendDataItem() : this( LegendMarkShape.Rectangle )
		{
		}

		public LegendDataItem( LegendMarkShape markShape )
		{
			m_sText = "";
			m_MarkShape = markShape;
			m_LineProps = new LineProperties();
			m_MarkLineProps = new LineProperties();
			m_MarkFillEffect = new FillEffect();
		}

		/// <summary>
		/// An item with a mark and no line sample.
		/// </summary>
		public LegendDataItem( string sText, LegendMarkShape markShape, LineProperties markLineProps, FillEffect markFillEffect )
		{
			m_sText = sText;
			m_MarkShape = markShape;
			m_LineProps = new LineProperties( 0, Color.Black );
			m_MarkLineProps = markLineProps;
			m_MarkFillEffect = markFillEffect;
		}

		#endregion

		#region Properties

		public string Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}

		public LegendMarkShape MarkShape
		{
			get { return m_MarkShape; }
			set { m_MarkShape = value; }
		}

		/// <summary>
		/// The line sample drawn through the mark; a width of 0 draws none.
		/// </summary>
		public LineProperties LineProps
		{
			get { return m_LineProps; }
			set { m_LineProps = value; }
		}

		public LineProperties MarkLineProps
		{
			get { return m_MarkLineProps; }
			set { m_MarkLineProps = value; }
		}

		public FillEffect MarkFillEffect
		{
			get { return m_MarkFillEffect; }
			set { m_MarkFillEffect = value; }
		}

		#endregion

		#region Methods

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		string m_sText;
		LegendMarkShape m_MarkShape;
		public LineProperties m_LineProps;
		public LineProperties m_MarkLineProps;
		public FillEffect m_MarkFillEffect;

		#endregion
	}
}
