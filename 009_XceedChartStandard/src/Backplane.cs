using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// The plate drawn behind a text (labels, legends, data labels): its shape, fill, margins and
/// drop shadow.
/// </summary>
[ClassInterface( ClassInterfaceType.AutoDual )]
[Serializable]
[TypeConverter( typeof(ExpandableObjectConverter) )]
public class Backplane : ICloneable
{
	#region Fields

	protected bool m_bVisible;
	protected BackplaneStyle m_Style;
	protected int m_nEdgePercent;
	protected int m_nInflateWidth;
	protected int m_nInflateHeight;
	protected bool m_bHasShadow;
	protected int m_nShadowOffsetX;
	protected int m_nShadowOffsetY;
	protected FillEffect m_FillEffect;
	protected FillEffect m_ShadowFillEffect;

	#endregion // Fields


	#region Constructors

	/// <summary>
	/// A new backplane is a visible white rectangle, 5 units larger than the text on each axis,
	/// with a half transparent black shadow 3 units to the bottom right.
	/// </summary>
	public Backplane()
	{
		m_bVisible = true;
		m_Style = BackplaneStyle.Rectangle;
		m_nEdgePercent = 20;
		m_nInflateWidth = 5;
		m_nInflateHeight = 5;
		m_bHasShadow = true;
		m_nShadowOffsetX = 3;
		m_nShadowOffsetY = 3;
		m_FillEffect = new FillEffect( Color.White );
		m_ShadowFillEffect = new FillEffect( Color.Black );
		m_ShadowFillEffect.SetTransparencyPercent( 50 );
	}

	#endregion // Constructors


	#region Properties

	public bool Visible
	{
		get { return m_bVisible; }
		set { m_bVisible = value; }
	}

	public BackplaneStyle Style
	{
		get { return m_Style; }
		set { m_Style = value; }
	}

	/// <summary>
	/// Size of the cut or rounded corners of the edge styles, in percent of the smaller side.
	/// </summary>
	public int EdgePercent
	{
		get { return m_nEdgePercent; }
		set { m_nEdgePercent = value; }
	}

	public int InflateWidth
	{
		get { return m_nInflateWidth; }
		set { m_nInflateWidth = value; }
	}

	public int InflateHeight
	{
		get { return m_nInflateHeight; }
		set { m_nInflateHeight = value; }
	}

	public bool HasShadow
	{
		get { return m_bHasShadow; }
		set { m_bHasShadow = value; }
	}

	public int ShadowOffsetX
	{
		get { return m_nShadowOffsetX; }
		set { m_nShadowOffsetX = value; }
	}

	public int ShadowOffsetY
	{
		get { return m_nShadowOffsetY; }
		set { m_nShadowOffsetY = value; }
	}

	public FillEffect FillEffect
	{
		get { return m_FillEffect; }
		set { m_FillEffect = value; }
	}

	public FillEffect ShadowFillEffect
	{
		get { return m_ShadowFillEffect; }
		set { m_ShadowFillEffect = value; }
	}

	#endregion // Properties


	#region ICloneable Members

	public object Clone()
	{
		ReflectorReplicator replicator = new ReflectorReplicator();

		return replicator.Replicate( this );
	}

	#endregion
}
} // Xceed.Chart.Standard
