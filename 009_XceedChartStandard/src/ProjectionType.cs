/*
 * Two projection kinds with implicit values, Perspective 0 and Orthogonal 1, so
 * default(ProjectionType) is Perspective.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Xml.Serialization;


using Xceed.Chart.Utilities;
using Xceed.Chart.GLCore;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.Standard
{
	//
	// ProjectionType:
	public enum ProjectionType
	{
		Perspective,
		Orthogonal
	}
}
