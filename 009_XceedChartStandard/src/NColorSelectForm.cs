/*
 * Popup for picking a color: a grid of color panels above a button that opens the standard
 * ColorDialog. The form captures the mouse when it loads, so clicks anywhere reach its MouseDown
 * handler. That handler closes the form for clicks outside it, passes clicks on the panels to the
 * selector and runs the button handler for clicks on the button. Choosing a panel, or accepting
 * the dialog, stores the color for the Color property and sets DialogResult to OK. Escape, an
 * outside click or a cancelled dialog close the form with Color unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class NColorSelectForm : Form
  {
    public NColorSelectForm( Point location, Color defaultColor )
    {
      Size = new Size( 185, 144 );
      // Location is applied as given, because InitializeComponent sets StartPosition to Manual.
      Location = location;

      m_DefaultColor = defaultColor;

      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null)
          components.Dispose();
      }

      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      ChooseColorButton = new Button();
      nColorImageSelector1 = new NColorImageSelector();
      SuspendLayout();
      
      ChooseColorButton.Location = new Point( 4, 117 );
      ChooseColorButton.Name = "ChooseColorButton";
      ChooseColorButton.Size = new Size( 175, 23 );
      ChooseColorButton.TabIndex = 1;
      ChooseColorButton.Text = "Choose color...";
      ChooseColorButton.Click += new System.EventHandler( ChooseColorButton_Click );
      
      nColorImageSelector1.AcceptDeleteButton = false;
      nColorImageSelector1.AcceptEnterKey = false;
      nColorImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalOverflow;
      nColorImageSelector1.Location = new Point( -2, -3 );
      nColorImageSelector1.LockInvalidate = false;
      nColorImageSelector1.MaxColCount = 8;
      nColorImageSelector1.MaxRowCount = 8;
      nColorImageSelector1.Name = "nColorImageSelector1";
      nColorImageSelector1.PanelDistance = new Size( 2, 2 );
      nColorImageSelector1.PanelSize = new Size( 21, 21 );
      nColorImageSelector1.RespondToKeyboardEvents = true;
      nColorImageSelector1.RespondToMouseEvents = true;
      nColorImageSelector1.SelectedColor = Color.Black;
      nColorImageSelector1.SelectedPanel = null;
      nColorImageSelector1.SelectedPanelIndex = -1;
      nColorImageSelector1.Size = new Size( 201, 111 );
      nColorImageSelector1.TabIndex = 0;

      AccessibleRole = AccessibleRole.Window;
      AutoScaleBaseSize = new Size( 5, 13 );
      ClientSize = new Size( 179, 139 );
      ControlBox = false;
      Controls.AddRange( new Control[] { ChooseColorButton, nColorImageSelector1 } );
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "NColorSelectForm";
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.Manual;
      MouseDown += new MouseEventHandler( NColorSelectForm_MouseDown );
      Load += new System.EventHandler( NColorSelectForm_Load );
      MouseMove += new MouseEventHandler( NColorSelectForm_MouseMove );
      ResumeLayout( false );
    }

    /// <summary>
    /// Load rebuilds the layout set in InitializeComponent: the panels are packed with no gap, 8
    /// per row, starting at the current color, and the form is then resized to fit the selector
    /// plus the button.
    /// </summary>
    private void NColorSelectForm_Load( object sender, System.EventArgs e )
    {
      nColorImageSelector1.SelectedItemChanged += new System.EventHandler( OnSelectedItemChanged );

      // A tiny, off-screen button that, assigned to CancelButton, lets Escape close the form with
      // DialogResult.Cancel.
      CancelBtn.Size = new System.Drawing.Size( 5, 5 );
      CancelBtn.Location = new Point( -10, -10 );
      CancelBtn.Click += new System.EventHandler( cancelButton_Click );
      Controls.Add( CancelBtn );
      CancelBtn.TabIndex = 0;
      CancelBtn.TabStop = false;
      CancelBtn.DialogResult = DialogResult.Cancel;
      CancelButton = CancelBtn;

      nColorImageSelector1.Location = new Point( 0, 0 );
      nColorImageSelector1.PanelSize = new Size( 21, 21 );
      nColorImageSelector1.PanelDistance = new Size( 0, 0 );
      nColorImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalMaxCol;
      nColorImageSelector1.MaxColCount = 8;
      nColorImageSelector1.SelectedColor = m_DefaultColor;
      nColorImageSelector1.AcceptEnterKey = true;
      nColorImageSelector1.RearrangePanels();
      nColorImageSelector1.Invalidate();

      Size nSize = nColorImageSelector1.GetSize();

      nColorImageSelector1.Width = nSize.Width;
      nColorImageSelector1.Height = nSize.Height;

      // The frame size is measured from the outer and client sizes, so the client area can be
      // fitted to the content. If GetSize returned 168x126, the client area would be 168 wide and
      // 23 + 126 + 5 = 154 high.
      int nFrameWidth = Width - ClientRectangle.Width;
      int nFrameHeight = Height - ClientRectangle.Height;

      Width = nSize.Width + nFrameWidth;
      Height = ChooseColorButton.Height + nSize.Height + 5 + nFrameHeight;

      m_nDividerLinePosition = nSize.Height + 1;

      ChooseColorButton.Location = new Point( 0, 0 );
      ChooseColorButton.Width = nSize.Width;
      ChooseColorButton.Top = nSize.Height + 4;

      nColorImageSelector1.Focus();
      // Capture lets the form receive mouse events outside its own bounds, which the outside-click
      // test in NColorSelectForm_MouseDown depends on.
      Capture = true;
    }

    private void cancelButton_Click( object sender, System.EventArgs e )
    {
      Close();
    }

    /// <summary>
    /// Any change of selection accepts that color and closes the form straight away.
    /// </summary>
    private void OnSelectedItemChanged( object sender, System.EventArgs e )
    {
      m_DefaultColor = nColorImageSelector1.SelectedColor;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void ChooseColorButton_Click( object sender, System.EventArgs e )
    {
      // The dialog opens at the current color. The form closes whether or not the dialog is
      // accepted, and only OK changes the stored color and the DialogResult.
      ColorDialog dlg = new ColorDialog();
      dlg.FullOpen = true;
      dlg.Color = m_DefaultColor;
      if( dlg.ShowDialog() == DialogResult.OK )
      {
        m_DefaultColor = dlg.Color;
        DialogResult = DialogResult.OK;
      }

      dlg.Dispose();
      Close();
    }

    public Color Color
    {
      get { return m_DefaultColor; }
    }

    private void NColorSelectForm_MouseDown( object sender, MouseEventArgs e )
    {
      // The hit tests compare the form's client coordinates with the child controls' locations and
      // client sizes, and the events are forwarded with a null sender.
      Point pos = new Point( e.X, e.Y );
      Rectangle rect;

      if (!this.ClientRectangle.Contains( pos ) )
      {
        cancelButton_Click( null, null );
      }
      else
      {
        rect = new Rectangle( nColorImageSelector1.Location, nColorImageSelector1.ClientSize );
        if ( rect.Contains( pos ) )
        {
          nColorImageSelector1.OnMouseDown( null, e ); 
        }
        else
        {
          rect = new Rectangle( ChooseColorButton.Location, ChooseColorButton.ClientSize );
          if ( rect.Contains( pos ) )
          {
            ChooseColorButton_Click( null, null ); 
          }
        }
      }
    }

    private void NColorSelectForm_MouseMove( object sender, MouseEventArgs e )
    {
      // Mouse moves are forwarded, so the selector still receives them while the form holds the
      // capture.
      nColorImageSelector1.OnMouseMove( null, e );
    }

    private Button CancelBtn = new Button();
    private  System.ComponentModel.Container components = null;
    private Button ChooseColorButton;
    private NColorImageSelector nColorImageSelector1;
    protected Color m_DefaultColor;
    protected int m_nDividerLinePosition;
  }
}
