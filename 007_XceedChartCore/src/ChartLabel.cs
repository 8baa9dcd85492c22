using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// A text shown on the canvas of the control, such as a header or a footer. It is anchored at
	/// a point given in percent of the canvas, and aligned to it as its text properties say.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class ChartLabel : ICloneable
	{
		#region Constructors

		public ChartLabel()
		{
			m_sText = "";
			m_TextProps = new ChartText();
			m_fHorizontalMargin = 50;
			m_fVerticalMargin = 50;
		}

		#endregion

		#region Properties

		public string Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}

		public ChartText TextProps
		{
			get { return m_TextProps; }
			set { m_TextProps = value; }
		}

		/// <summary>
		/// Horizontal position of the anchor, in percent of the canvas width.
		/// </summary>
		public float HorizontalMargin
		{
			get { return m_fHorizontalMargin; }
			set { m_fHorizontalMargin = value; }
		}

		/// <summary>
		/// Vertical position of the anchor, in percent of the canvas height.
		/// </summary>
		public float VerticalMargin
		{
			get { return m_fVerticalMargin; }
			set { m_fVerticalMargin = value; }
		}

		#endregion

		#region Methods

		internal void Render( GLDevice device, RenderMode rm, Size canvas, float fScale )
		{
			PointF pt = new PointF( canvas.Width * m_fHorizontalMargin / 100, canvas.Height * m_fVerticalMargin / 100 );
			m_TextProps.Render2D( device, rm, pt, m_sText, fScale );
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		string m_sText;
		ChartText m_TextProps;
		float m_fHorizontalMargin;
		float m_fVerticalMargin;

		#endregion
	}
}
