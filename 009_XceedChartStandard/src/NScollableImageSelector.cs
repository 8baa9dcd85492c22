/*
 * Panel that hosts an NImageSelector and zooms its panels in steps of 20 pixels. Assigning
 * ImageSelector moves the LayoutChanged subscription from the old selector to the new one. The new
 * selector is placed at the top left, 20 pixels narrower than the panel. After each layout change,
 * its height is set to the height of its content.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class NScollableImageSelector : Panel
  {
    public NScollableImageSelector()
    {
    }

    public NImageSelector ImageSelector
    {
      get { return m_ImageSelector; }
      set
      {
        if( m_ImageSelector != null )
        {
          m_ImageSelector.LayoutChanged -= new EventHandler( OnLaoyoutChanged );
        }

        m_ImageSelector = value;

        if( m_ImageSelector != null )
        {
          m_ImageSelector.LayoutChanged += new EventHandler( OnLaoyoutChanged );
          m_ImageSelector.Parent = this;
          m_ImageSelector.Location = new System.Drawing.Point( 0, 0 );
          m_ImageSelector.Width = Width - 20;
          m_ImageSelector.Height = Height;
          m_ImageSelector.Invalidate();
        }
      }
    }
    /// <summary>
    /// The zoom members expect ImageSelector to be assigned, since m_ImageSelector is used without
    /// a null check.
    /// </summary>
    public bool CanZoomIn()
    {
      // For a client width of 300, widths up to 279 can still grow, so panels can reach at most
      // 299 pixels.
      return m_ImageSelector.PanelSize.Width < this.ClientRectangle.Width - 20;
    }

    public bool CanZoomOut()
    {
      // Zooming out stops at 40: a width of 60 shrinks to 40, after which this returns false.
      return m_ImageSelector.PanelSize.Width > 40;
    }

    public void ZoomOut()
    {
      System.Drawing.Size oldSize = m_ImageSelector.PanelSize;

      if( CanZoomOut() )
      {
        m_ImageSelector.PanelSize = new System.Drawing.Size( oldSize.Width - 20, oldSize.Height - 20 );
        m_ImageSelector.RearrangePanels();
        m_ImageSelector.Invalidate();
      }
    }

    public void ZoomIn()
    {
      System.Drawing.Size oldSize = m_ImageSelector.PanelSize;

      if( CanZoomIn() )
      {
        m_ImageSelector.PanelSize = new System.Drawing.Size( oldSize.Width + 20, oldSize.Height + 20 );
        m_ImageSelector.RearrangePanels();
        m_ImageSelector.Invalidate();
      }
    }

    private void OnLaoyoutChanged( object sender, EventArgs e )
    {
      // The selector's height follows the height of its laid-out content, so a change in the
      // number of rows resizes it.
      m_ImageSelector.Height = m_ImageSelector.GetSize().Height;
    }

    protected NImageSelector m_ImageSelector;
  }
}
