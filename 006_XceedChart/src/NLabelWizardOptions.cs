/*
 * Plain holder for one label's wizard settings: text, font, text and backplane colors, and list
 * indexes for backplane style and horizontal position.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NLabelWizardOptions
	{
		internal string m_sLabelText;
		internal int m_nBackplaneStyleIndex;
		internal int m_nHorzPositionIndex;
		internal Font m_Font;
		internal Color m_Color;
		internal Color m_BackplaneColor;

		public NLabelWizardOptions()
		{
		}	

	}

}
