using System.ComponentModel;
using System.Drawing;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Palette of forty colours, eight by five. SelectedColor is the picked swatch's colour, or the
	/// colour last set when it has no swatch.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NColorImageSelector : NImageSelector
	{
		#region Constructor

		public NColorImageSelector()
			: base(new Size(21, 21), new Size(0, 0), LayoutStrategy.lsHorizontalMaxCol)
		{
			m_SelectedColor = Color.Black;

			for(int i = 0; i < s_arrPalette.Length; i++)
			{
				int nRGB = s_arrPalette[i];
				m_arrPanels.Add(new NColorPanel(this, Color.FromArgb(nRGB >> 16, (nRGB >> 8) & 0xFF, nRGB & 0xFF), 3));
			}

			SelectedItemChanged += new System.EventHandler(OnSelectedColorChanged);
			RearrangePanels();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting selects the swatch of the same colour, or none.
		/// </summary>
		public Color SelectedColor
		{
			get
			{
				NColorPanel panel = (NColorPanel)SelectedPanel;
				return (panel == null) ? m_SelectedColor : panel.Color;
			}
			set
			{
				m_SelectedColor = value;

				int nIndex = -1;
				for(int i = 0; i < m_arrPanels.Count; i++)
				{
					if(((NColorPanel)m_arrPanels[i]).Color.ToArgb() == value.ToArgb())
					{
						nIndex = i;
						break;
					}
				}
				SelectedPanelIndex = nIndex;
			}
		}

		#endregion

		#region Implementation

		private void OnSelectedColorChanged(object sender, System.EventArgs e)
		{
			NColorPanel panel = (NColorPanel)SelectedPanel;
			if(panel != null)
				m_SelectedColor = panel.Color;
		}

		#endregion

		#region Fields

		protected Color m_SelectedColor;

		/// <summary>
		/// The palette as 0xRRGGBB, row by row: dark shades, full shades, bright shades, light
		/// shades and pale shades, each row ending in a grey.
		/// </summary>
		private static readonly int[] s_arrPalette = new int[]
		{
			0x000000, 0x993300, 0x333300, 0x003300, 0x003366, 0x000080, 0x333399, 0x333333,
			0x800000, 0xFF6600, 0x808000, 0x008000, 0x008080, 0x0000FF, 0x666699, 0x808080,
			0xFF0000, 0xFF9900, 0x99CC00, 0x339966, 0x33CCCC, 0x3366FF, 0x800080, 0x999999,
			0xFF00FF, 0xFFCC00, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x00CCFF, 0x993366, 0xC0C0C0,
			0xFF99CC, 0xFFCC99, 0xFFFF99, 0xCCFFCC, 0xCCFFFF, 0x99CCFF, 0xCC99FF, 0xFFFFFF
		};

		#endregion
	}
}
