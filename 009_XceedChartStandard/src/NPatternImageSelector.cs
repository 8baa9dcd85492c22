/*
 * Image selector whose panels show pattern types drawn with a begin color and an end color. Init
 * rebuilds the panel list each time either color changes. It clears the cached bitmaps of the old
 * panels and creates one NPatternPanel for each PatternType value from 0 to 47, using the current
 * colors. It then restores the previous selection index if it is still in range and lays the
 * panels out again.
 */
using System.Drawing;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class NPatternImageSelector : NImageSelector
  {
    public NPatternImageSelector( Size panelSize, Size panelDistance, LayoutStrategy layoutStrategy, Color startColor, Color endColor )
      : base( panelSize, panelDistance, layoutStrategy )
    {
      m_BeginColor = startColor;
      m_EndColor = endColor;
      Init();
    }

    public NPatternImageSelector()
      : base( new Size( 40, 40 ), new Size( 2, 2 ), LayoutStrategy.lsHorizontalOverflow )
    {
      m_BeginColor = Color.White;
      m_EndColor = Color.Black;
      Init();
    }

    public Color BeginColor
    {
      get { return m_BeginColor; }
      set
      {
        m_BeginColor = value; 
        Init();
        SmartInvalidate();
      }
    }

    public Color EndColor
    {
      get { return m_EndColor; }
      set
      {
        m_EndColor = value;
        Init();
        SmartInvalidate();
      }
    }

    protected void Init()
    {
      NPatternPanel pPatternPanel;
      for( int i = 0; i < m_arrPanels.Count; i++ )
      {
        pPatternPanel = ( NPatternPanel )m_arrPanels[i];
        pPatternPanel.ClearBitmap();
      }

      // The index is read before Clear so that it can be reapplied to the new panel at the same
      // position, which keeps the same pattern selected.
      int nOldSelectedIndex = SelectedPanelIndex;
      m_arrPanels.Clear();

      for( int i = 0; i <= 47; i++ )
      {
        pPatternPanel = new NPatternPanel( this, 2, ( PatternType )i, m_BeginColor, m_EndColor );
        m_arrPanels.Add( pPatternPanel );
      }

      if( nOldSelectedIndex >= 0 && nOldSelectedIndex < m_arrPanels.Count )
      {
        SelectedPanelIndex = nOldSelectedIndex;
      }

      RearrangePanels();
    }

    protected Color m_BeginColor;
    protected Color m_EndColor;
  }
}
