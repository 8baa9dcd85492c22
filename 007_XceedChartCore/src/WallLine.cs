using System.ComponentModel;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Internal class describing a line.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	public struct WallLine
	{
		/// <summary>
		/// Specify if this line should be rendered.
		/// </summary>
		public bool	bMustRender;

		/// <summary>
		/// X model world
		/// </summary>
		public float x1;
		/// <summary>
		/// X model world
		/// </summary>
		public float x2;

		/// <summary>
		/// Y model world
		/// </summary>
		public float y1;
		/// <summary>
		/// Y model world
		/// </summary>
		public float y2;

		/// <summary>
		/// Z model world
		/// </summary>
		public float z1;
		/// <summary>
		/// Z model world
		/// </summary>
		public float z2;

		/// <summary>
		/// Constructor for a WallLine. The line is marked for rendering (bMustRender == true).
		/// </summary>
		/// <param name="x1">model coordinate of the first point</param>
		/// <param name="y1">model coordinate of the first point</param>
		/// <param name="z1">model coordinate of the first point</param>
		/// <param name="x2">model coordinate of the second point</param>
		/// <param name="y2">model coordinate of the second point</param>
		/// <param name="z2">model coordinate of the second point</param>
		public WallLine( float x1, float x2, float y1, float y2, float z1, float z2 )
		{
            // New lines start marked so the first Draw call renders them.
            this.bMustRender = true;
			this.x1 = x1;
			this.x2 = x2;
			this.y1 = y1;
			this.y2 = y2;
			this.z1 = z1;
			this.z2 = z2;
		}

		/// <summary>
		/// Draw this WallLine.
		/// </summary>
		/// <param name="line">the line to draw.</param>
		public void Draw( GLLineArray line )
		{
            if (bMustRender)
			{
				line.AddLine( x1, x2, y1, y2, z1, z2 );
				bMustRender = false;
			}
		}
	}
}
