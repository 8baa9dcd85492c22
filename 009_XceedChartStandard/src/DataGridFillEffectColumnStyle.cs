/*
 * Lets a DataGrid column show and edit FillEffect values. NFillEffectButton is an owner-drawn
 * button that previews its FillEffect in a cached bitmap. Clicking it opens the fill effect
 * editor, and after an accepted edit it raises FillEffectChanged. DataGridFillEffectColumnStyle
 * hosts this button as its editing control, hooks that event to OnEditedObjectChanged, and paints
 * cells that are not being edited by rendering the row's FillEffect into a temporary bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Standard
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class NFillEffectButton : NBaseOwnerDrawButton
  {
    public NFillEffectButton()
    {
      this.ButtonImageType = ButtonImageType.None;
      m_bDrawImageBoundRect = true;
      m_FillEffect = new FillEffect();
    }

    /// <summary>
    /// Dropping the cached preview makes the next paint render it again from the current fill
    /// effect.
    /// </summary>
    public override void Refresh()
    {
      ClearBitmap();
      Invalidate();
    }

    public FillEffect FillEffect
    {
      get { return m_FillEffect; }
      set
      {
        // The setter raises the change event even when SetControlObject loads a value, so the
        // column sees that event during internal loads too.
        m_FillEffect = value;
        OnFillEffectChanged();
        Refresh();
      }
    }

    public event EventHandler FillEffectChanged;

    protected void OnFillEffectChanged()
    {
      if( FillEffectChanged == null )
        return;

      FillEffectChanged( this, null );
    }

    protected void ClearBitmap()
    {
      if( m_BitmapPreview != null )
      {
        m_BitmapPreview.Dispose();
        m_BitmapPreview = null;
      }
    }

    /// <summary>
    /// The preview is rendered lazily at the size of the draw rectangle and reused until Refresh
    /// clears it; base painting runs afterwards, on top of it.
    /// </summary>
    protected override void OnPaint( object sender, PaintEventArgs e )
    {
      Graphics g = e.Graphics;
      Rectangle bounds = GetDrawRectangle();

      if( m_FillEffect != null )
      {
        if( m_BitmapPreview == null )
        {
          m_BitmapPreview = m_FillEffect.RenderToBitmap(
            new Size( bounds.Width, bounds.Height ) );
        }
        g.DrawImage( m_BitmapPreview, bounds );
      }

      base.OnPaint( sender, e );
    }

    protected override void OnClick( object sender, EventArgs e )
    {
      // When ShowEditor returns false, nothing is raised or redrawn.
      if( !m_FillEffect.ShowEditor( FormStartPosition.CenterParent, new Point( 0, 0 ) ) )
        return;

      OnFillEffectChanged();
      Refresh();
    }

    protected FillEffect m_FillEffect;
    protected Bitmap m_BitmapPreview;
  }

  public sealed class DataGridFillEffectColumnStyle : DataGridControlColumnStyleBase
  {
    public DataGridFillEffectColumnStyle()
    {
      m_Control = new NFillEffectButton();
      m_Control.Visible = false;
      ( ( NFillEffectButton )m_Control ).FillEffectChanged += new EventHandler( OnEditedObjectChanged );
    }

    public override object GetControlObject()
    {
      return ( ( NFillEffectButton )m_Control ).FillEffect;
    }

    public override void SetControlObject( object obj )
    {
      // The button receives the result of Clone rather than the row's own reference; obj must be a
      // FillEffect, or the cast throws.
      FillEffect fillEffect = ( FillEffect )( ( FillEffect )obj ).Clone();
      ( ( NFillEffectButton )m_Control ).FillEffect = fillEffect;
    }

    public override void PaintObject( object obj, Rectangle bounds, Graphics g )
    {
      // A bitmap is rendered on every paint of a cell and disposed once it has been drawn.
      Bitmap preview = ( ( FillEffect )obj ).RenderToBitmap( new Size( bounds.Width, bounds.Height ) );
      g.DrawImage( preview, bounds.Left, bounds.Top, bounds.Width, bounds.Height );
      preview.Dispose();
    }
  }
}
