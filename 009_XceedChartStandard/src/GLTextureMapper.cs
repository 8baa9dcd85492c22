using System;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
/// <summary>
/// How a fill effect's texture (image, pattern or advanced gradient) is laid on the area it
/// fills. The renderer's texture backgrounds take it as it is.
/// </summary>
[Serializable]
public class GLTextureMapper
{
	#region Fields

	protected MapLayout m_TextureMapLayout;

	#endregion // Fields


	#region Constructors

	/// <summary>
	/// A new mapper stretches the texture over the area.
	/// </summary>
	public GLTextureMapper()
	{
		m_TextureMapLayout = MapLayout.Stretched;
	}

	#endregion // Constructors


	#region Properties

	public MapLayout TextureMapLayout
	{
		get { return m_TextureMapLayout; }
		set { m_TextureMapLayout = value; }
	}

	#endregion // Properties
}
} // Xceed.Chart.Standard
