using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// The background of the control: the fill drawn behind the charts and the frame around it.
/// </summary>
[ClassInterface( ClassInterfaceType.AutoDual )]
[Serializable]
public class Background : ICloneable
{
	#region Fields

	protected BackgroundFillEffect m_FillEffect;
	protected BackgroundFrame m_Frame;

	#endregion // Fields


	#region Constructors

	/// <summary>
	/// A new background is solid white with no frame.
	/// </summary>
	public Background()
	{
		m_FillEffect = new BackgroundFillEffect();
		m_Frame = new BackgroundFrame();
	}

	#endregion // Constructors


	#region Properties

	public BackgroundFillEffect FillEffect
	{
		get { return m_FillEffect; }
		set { m_FillEffect = value; }
	}

	public BackgroundFrame Frame
	{
		get { return m_Frame; }
		set { m_Frame = value; }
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
