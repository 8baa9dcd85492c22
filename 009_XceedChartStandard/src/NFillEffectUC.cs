/*
 * Hosts a tabbed editor that lets the user build a chart fill as a solid color, gradient, image
 * file, pattern or advanced gradient, plus a transparency percentage. The edited FillEffect is
 * held in one field; the Load handler builds the selectors, copies the fill's current values into
 * every tab, then selects the tab matching its type. While the user works, the selector event
 * handlers write single values straight into the fill and refresh a shared preview panel.
 * UpdateFillEffectProperties then reads the active tab and its buttons and calls the matching Set
 * method. The Load handler must run before UpdateFillEffectProperties, UpdateRegistryCollections
 * or the Advanced button, because the file selector, the advanced gradient selector and the
 * type-dependent state are created there.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
  /// <summary>
  /// Summary description for NFillEffect.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  internal class NFillEffectUC : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// The fill being edited; it is passed in by a constructor or created as black, and every
    /// handler mutates this instance in place, so a caller holding the same reference sees the
    /// edits.
    /// </summary>
    protected FillEffect m_FillEffect = null;

    /// <summary>
    /// Keeps a reference to the caller's fill rather than copying it, so the edits apply to that
    /// object directly.
    /// </summary>
    public NFillEffectUC( FillEffect fillEffect )
    {
      // This call is required by the Windows.Forms Designer.
      m_FillEffect = fillEffect;
      InitializeComponent();
    }

    /// <summary>
    /// Without an argument the control edits a fresh black fill.
    /// </summary>
    public NFillEffectUC()
    {
      // This call is required by the Windows.Forms Designer.
      m_FillEffect = new FillEffect( Color.Black );
      InitializeComponent();
    }

    /// <summary>
    /// Pushes the whole UI state into the fill: the type comes from the selected tab index, and
    /// only the active tab's begin and end color buttons are copied, because the gradient and
    /// pattern tabs share BeginColor and EndColor. The image file name and the advanced gradient
    /// description are copied whatever the tab. The switch then calls the Set method for that type.
    /// Transparency and the type-dependent state are applied last, after that call.
    /// </summary>
    public void UpdateFillEffectProperties()
    {
      // The cast relies on the tab order set in InitSelectors matching the FillEffectType values:
      // Color, Gradient, Image, Pattern, AdvancedGradient.
      m_FillEffect.FEType = (FillEffectType) fillEffectType.SelectedIndex;
      if( m_FillEffect.FEType == FillEffectType.Gradient )
      {
        m_FillEffect.BeginColor = nBeginGradientColorButton.Color;
        m_FillEffect.EndColor   = nEndGradientColorButton.Color;
      }

      // nFileImageSelector1 is only created in InitSelectors, so this line needs the Load handler
      // to have run first.
      m_FillEffect.ImageFileName = nFileImageSelector1.SelectedImageFile;

      if( m_FillEffect.FEType == FillEffectType.Pattern )
      {
        m_FillEffect.BeginColor = nBeginPatternColorButton.Color;
        m_FillEffect.EndColor   = nEndPatternColorButton.Color;
      }
      // SelectedPanel is null when no advanced gradient is picked; the fill then keeps its
      // previous description.
      if( nAdvancedGradientSelector1.SelectedPanel != null )
      {
        NAdvancedGradientPanel nAdvancedGradientPanel = (NAdvancedGradientPanel) nAdvancedGradientSelector1.SelectedPanel;
        m_FillEffect.AdvancedGradientDescription      = nAdvancedGradientPanel.AdvancedGradientDescription;
      }

      switch( m_FillEffect.FEType )
      {
        case FillEffectType.Color:
          m_FillEffect.SetSolidColor( m_FillEffect.Color );
          break;
        case FillEffectType.Gradient:
          m_FillEffect.SetGradient( m_FillEffect.GradientStyle, m_FillEffect.GradientVariant, m_FillEffect.BeginColor, m_FillEffect.EndColor );
          break;
        case FillEffectType.Image:
          m_FillEffect.SetImage( m_FillEffect.ImageFileName );
          break;
        case FillEffectType.Pattern:
          m_FillEffect.SetPattern( m_FillEffect.PatternType, m_FillEffect.BeginColor, m_FillEffect.EndColor );
          break;
        case FillEffectType.AdvancedGradient:
          m_FillEffect.SetAdvancedGradient( m_FillEffect.AdvancedGradientDescription );
          break;
      }

      // The scrollbar may sit above 100 (its Maximum is 110), whereas the Scroll handler clamps
      // before it applies a value; this call passes the raw value.
      m_FillEffect.SetTransparencyPercent( TransparencyScrollBar.Value );
      // Applied after the Set call, so the settings chosen in the Advanced dialog override
      // anything the Set call reset.
      m_FillEffectTypeDependentState.ApplyToFillEffect( m_FillEffect );
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    public FillEffect FillEffect
    {
      get
      {
        return m_FillEffect;
      }
    }

    protected void UpdateUserControl()
    {
    }

		#region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.Windows.Forms.TabControl fillEffectType;
    private System.Windows.Forms.TabPage SolidColorPage;
    private System.Windows.Forms.TabPage GradientTabPage;
    private System.Windows.Forms.TabPage ImageTabPage;
    private System.Windows.Forms.TabPage PatternTabPage;
    private System.Windows.Forms.TabPage AdvancedGradientTabPage;
    private NColorImageSelector nColorImageSelector1;
    private NPatternImageSelector nPatternImageSelector1;
    private System.Windows.Forms.Button ChooseColorButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox VariantsgroupBox;
    private System.Windows.Forms.GroupBox ShadingStylesGroupBox;
    private System.Windows.Forms.GroupBox ImagePreviewGroup;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.HScrollBar TransparencyScrollBar;
    private System.Windows.Forms.Label TransparencyPercentLabel;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.RadioButton HorizontalRadioButton;
    private System.Windows.Forms.RadioButton VerticalRadioButton;
    private System.Windows.Forms.RadioButton DiagonalUpRadioButton;
    private System.Windows.Forms.RadioButton DiagonalDownRadioButton;
    private System.Windows.Forms.RadioButton FromCornerRadioButton;
    private System.Windows.Forms.RadioButton FromCenterRadioButton;
    private NGradientImageSelector nGradientImageSelector1;
    private System.Windows.Forms.TextBox ImageFileNameTextBox;
    private System.Windows.Forms.Button SelectImageButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label PatternNameLabel;
    /// <summary>
    /// Created in the Load handler, not in InitializeComponent; the Advanced dialog works on copies
    /// of it.
    /// </summary>
    private Xceed.Chart.Standard.NFillEffectTypeDependentState m_FillEffectTypeDependentState;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox AliasTextBox;
    private System.Windows.Forms.CheckBox StoreInGalleryCheckBox;
    private NColorButton nEndPatternColorButton;
    private NColorButton nBeginPatternColorButton;
    private NColorButton nBeginGradientColorButton;
    private NColorButton nEndGradientColorButton;
    private System.Windows.Forms.ToolBar ImageManagerToolBar;
    private System.Windows.Forms.ImageList ToolbarImageList;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolBarButton ZoomInButton;
    private System.Windows.Forms.ToolBarButton ZoomOutButton;
    private System.Windows.Forms.ToolBarButton DeleteImageButton;
    private NScollableImageSelector nScollableImageSelector1;
    private System.Windows.Forms.Label label8;
    private NImageSelector nPreviewImageSelector1;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox PredefinedAGComboBox;
    private NScollableImageSelector nScollableImageSelector2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ToolBar AGManagerToolBar;
    private System.Windows.Forms.ToolBarButton AGEditToolBarButton;
    private System.Windows.Forms.ToolBarButton AGDeleteToolBarButton;
    private System.Windows.Forms.ToolBarButton AGZoomInToolBarButton;
    private System.Windows.Forms.ToolBarButton AGZoomOutToolBarButton;
    /// <summary>
    /// Not built by InitializeComponent; InitSelectors creates it and hooks it into
    /// nScollableImageSelector1.
    /// </summary>
    private NFileImageSelector nFileImageSelector1;
    private System.Windows.Forms.ToolBarButton AGAddToCustomToolBarButton;
    private System.Windows.Forms.Button AdvancedButton;
    /// <summary>
    /// Created in InitSelectors and shown through nScollableImageSelector2; it holds either the
    /// custom list or one predefined scheme.
    /// </summary>
    private NAdvancedGradientSelector nAdvancedGradientSelector1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox AGAliasTextBox;
    /// <summary> 
    /// Method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NFillEffectUC));
      this.fillEffectType = new System.Windows.Forms.TabControl();
      this.SolidColorPage = new System.Windows.Forms.TabPage();
      this.nColorImageSelector1 = new Xceed.Chart.Standard.NColorImageSelector();
      this.ChooseColorButton = new System.Windows.Forms.Button();
      this.PatternTabPage = new System.Windows.Forms.TabPage();
      this.nEndPatternColorButton = new Xceed.Chart.Utilities.NColorButton();
      this.nBeginPatternColorButton = new Xceed.Chart.Utilities.NColorButton();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.nPatternImageSelector1 = new Xceed.Chart.Standard.NPatternImageSelector();
      this.PatternNameLabel = new System.Windows.Forms.Label();
      this.ImageTabPage = new System.Windows.Forms.TabPage();
      this.StoreInGalleryCheckBox = new System.Windows.Forms.CheckBox();
      this.AliasTextBox = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.SelectImageButton = new System.Windows.Forms.Button();
      this.ImageFileNameTextBox = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.ImagePreviewGroup = new System.Windows.Forms.GroupBox();
      this.nScollableImageSelector1 = new Xceed.Chart.Standard.NScollableImageSelector();
      this.ImageManagerToolBar = new System.Windows.Forms.ToolBar();
      this.ZoomInButton = new System.Windows.Forms.ToolBarButton();
      this.ZoomOutButton = new System.Windows.Forms.ToolBarButton();
      this.DeleteImageButton = new System.Windows.Forms.ToolBarButton();
      this.ToolbarImageList = new System.Windows.Forms.ImageList(this.components);
      this.AdvancedGradientTabPage = new System.Windows.Forms.TabPage();
      this.AGAliasTextBox = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.AGManagerToolBar = new System.Windows.Forms.ToolBar();
      this.AGEditToolBarButton = new System.Windows.Forms.ToolBarButton();
      this.AGDeleteToolBarButton = new System.Windows.Forms.ToolBarButton();
      this.AGZoomInToolBarButton = new System.Windows.Forms.ToolBarButton();
      this.AGZoomOutToolBarButton = new System.Windows.Forms.ToolBarButton();
      this.AGAddToCustomToolBarButton = new System.Windows.Forms.ToolBarButton();
      this.nScollableImageSelector2 = new Xceed.Chart.Standard.NScollableImageSelector();
      this.PredefinedAGComboBox = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.GradientTabPage = new System.Windows.Forms.TabPage();
      this.nEndGradientColorButton = new Xceed.Chart.Utilities.NColorButton();
      this.nBeginGradientColorButton = new Xceed.Chart.Utilities.NColorButton();
      this.VariantsgroupBox = new System.Windows.Forms.GroupBox();
      this.nGradientImageSelector1 = new Xceed.Chart.Standard.NGradientImageSelector();
      this.ShadingStylesGroupBox = new System.Windows.Forms.GroupBox();
      this.FromCenterRadioButton = new System.Windows.Forms.RadioButton();
      this.FromCornerRadioButton = new System.Windows.Forms.RadioButton();
      this.DiagonalDownRadioButton = new System.Windows.Forms.RadioButton();
      this.DiagonalUpRadioButton = new System.Windows.Forms.RadioButton();
      this.VerticalRadioButton = new System.Windows.Forms.RadioButton();
      this.HorizontalRadioButton = new System.Windows.Forms.RadioButton();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.TransparencyScrollBar = new System.Windows.Forms.HScrollBar();
      this.TransparencyPercentLabel = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.nPreviewImageSelector1 = new Xceed.Chart.Standard.NImageSelector();
      this.AdvancedButton = new System.Windows.Forms.Button();
      this.fillEffectType.SuspendLayout();
      this.SolidColorPage.SuspendLayout();
      this.PatternTabPage.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.ImageTabPage.SuspendLayout();
      this.ImagePreviewGroup.SuspendLayout();
      this.AdvancedGradientTabPage.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.GradientTabPage.SuspendLayout();
      this.VariantsgroupBox.SuspendLayout();
      this.ShadingStylesGroupBox.SuspendLayout();
      this.SuspendLayout();
      //
      // fillEffectType
      //
      this.fillEffectType.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.SolidColorPage,
        this.PatternTabPage,
        this.ImageTabPage,
        this.AdvancedGradientTabPage,
        this.GradientTabPage});
      this.fillEffectType.Location = new System.Drawing.Point(1, 2);
      this.fillEffectType.Name = "fillEffectType";
      this.fillEffectType.SelectedIndex = 0;
      this.fillEffectType.Size = new System.Drawing.Size(316, 308);
      this.fillEffectType.TabIndex = 0;
      //
      // SolidColorPage
      //
      this.SolidColorPage.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nColorImageSelector1,
        this.ChooseColorButton});
      this.SolidColorPage.Location = new System.Drawing.Point(4, 22);
      this.SolidColorPage.Name = "SolidColorPage";
      this.SolidColorPage.Size = new System.Drawing.Size(308, 282);
      this.SolidColorPage.TabIndex = 0;
      this.SolidColorPage.Text = "Color";
      //
      // nColorImageSelector1
      //
      this.nColorImageSelector1.AcceptDeleteButton = false;
      this.nColorImageSelector1.AcceptEnterKey = false;
      this.nColorImageSelector1.AllowMultipleSelection = false;
      this.nColorImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalOverflow;
      this.nColorImageSelector1.Location = new System.Drawing.Point(14, 13);
      this.nColorImageSelector1.LockInvalidate = false;
      this.nColorImageSelector1.MaxColCount = 8;
      this.nColorImageSelector1.MaxRowCount = 8;
      this.nColorImageSelector1.Name = "nColorImageSelector1";
      this.nColorImageSelector1.PanelDistance = new System.Drawing.Size(2, 2);
      this.nColorImageSelector1.PanelSize = new System.Drawing.Size(22, 22);
      this.nColorImageSelector1.RespondToKeyboardEvents = true;
      this.nColorImageSelector1.RespondToMouseEvents = true;
      this.nColorImageSelector1.SelectedColor = System.Drawing.Color.Black;
      this.nColorImageSelector1.SelectedPanel = null;
      this.nColorImageSelector1.SelectedPanelIndex = -1;
      this.nColorImageSelector1.Size = new System.Drawing.Size(248, 213);
      this.nColorImageSelector1.TabIndex = 2;
      this.nColorImageSelector1.SelectedItemChanged += new System.EventHandler(this.nColorImageSelector1_SelectedItemChanged);
      //
      // ChooseColorButton
      //
      this.ChooseColorButton.Location = new System.Drawing.Point(16, 233);
      this.ChooseColorButton.Name = "ChooseColorButton";
      this.ChooseColorButton.Size = new System.Drawing.Size(251, 23);
      this.ChooseColorButton.TabIndex = 1;
      this.ChooseColorButton.Text = "Choose color...";
      this.ChooseColorButton.Click += new System.EventHandler(this.ChooseColorButton_Click);
      //
      // PatternTabPage
      //
      this.PatternTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nEndPatternColorButton,
        this.nBeginPatternColorButton,
        this.label6,
        this.label5,
        this.groupBox1});
      this.PatternTabPage.Location = new System.Drawing.Point(4, 22);
      this.PatternTabPage.Name = "PatternTabPage";
      this.PatternTabPage.Size = new System.Drawing.Size(308, 282);
      this.PatternTabPage.TabIndex = 3;
      this.PatternTabPage.Text = "Pattern";
      //
      // nEndPatternColorButton
      //
      this.nEndPatternColorButton.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
      this.nEndPatternColorButton.DrawImageBoundRect = true;
      this.nEndPatternColorButton.Location = new System.Drawing.Point(224, 7);
      this.nEndPatternColorButton.Name = "nEndPatternColorButton";
      this.nEndPatternColorButton.TabIndex = 6;
      this.nEndPatternColorButton.ColorChanged += new System.EventHandler(this.nEndPatternColorButton_ColorChanged);
      //
      // nBeginPatternColorButton
      //
      this.nBeginPatternColorButton.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
      this.nBeginPatternColorButton.DrawImageBoundRect = true;
      this.nBeginPatternColorButton.Location = new System.Drawing.Point(76, 7);
      this.nBeginPatternColorButton.Name = "nBeginPatternColorButton";
      this.nBeginPatternColorButton.TabIndex = 5;
      this.nBeginPatternColorButton.ColorChanged += new System.EventHandler(this.nBeginPatternColorButton_ColorChanged);
      //
      // label6
      //
      this.label6.Location = new System.Drawing.Point(157, 13);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(62, 14);
      this.label6.TabIndex = 4;
      this.label6.Text = "End color:";
      //
      // label5
      //
      this.label5.Location = new System.Drawing.Point(4, 13);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(64, 14);
      this.label5.TabIndex = 3;
      this.label5.Text = "Begin color:";
      //
      // groupBox1
      //
      this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nPatternImageSelector1,
        this.PatternNameLabel});
      this.groupBox1.Location = new System.Drawing.Point(4, 41);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(298, 237);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Patterns";
      //
      // nPatternImageSelector1
      //
      this.nPatternImageSelector1.AcceptDeleteButton = false;
      this.nPatternImageSelector1.AcceptEnterKey = false;
      this.nPatternImageSelector1.AllowMultipleSelection = false;
      this.nPatternImageSelector1.BeginColor = System.Drawing.Color.White;
      this.nPatternImageSelector1.EndColor = System.Drawing.Color.Black;
      this.nPatternImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalOverflow;
      this.nPatternImageSelector1.Location = new System.Drawing.Point(11, 20);
      this.nPatternImageSelector1.LockInvalidate = false;
      this.nPatternImageSelector1.MaxColCount = 8;
      this.nPatternImageSelector1.MaxRowCount = 8;
      this.nPatternImageSelector1.Name = "nPatternImageSelector1";
      this.nPatternImageSelector1.PanelDistance = new System.Drawing.Size(2, 2);
      this.nPatternImageSelector1.PanelSize = new System.Drawing.Size(40, 40);
      this.nPatternImageSelector1.RespondToKeyboardEvents = true;
      this.nPatternImageSelector1.RespondToMouseEvents = true;
      this.nPatternImageSelector1.SelectedPanel = null;
      this.nPatternImageSelector1.SelectedPanelIndex = -1;
      this.nPatternImageSelector1.Size = new System.Drawing.Size(275, 181);
      this.nPatternImageSelector1.TabIndex = 2;
      this.nPatternImageSelector1.SelectedItemChanged += new System.EventHandler(this.nPatternImageSelector1_SelectedItemChanged);
      //
      // PatternNameLabel
      //
      this.PatternNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.PatternNameLabel.Location = new System.Drawing.Point(14, 208);
      this.PatternNameLabel.Name = "PatternNameLabel";
      this.PatternNameLabel.Size = new System.Drawing.Size(270, 23);
      this.PatternNameLabel.TabIndex = 1;
      this.PatternNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // ImageTabPage
      //
      this.ImageTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.StoreInGalleryCheckBox,
        this.AliasTextBox,
        this.label7,
        this.SelectImageButton,
        this.ImageFileNameTextBox,
        this.label3,
        this.ImagePreviewGroup});
      this.ImageTabPage.Location = new System.Drawing.Point(4, 22);
      this.ImageTabPage.Name = "ImageTabPage";
      this.ImageTabPage.Size = new System.Drawing.Size(308, 282);
      this.ImageTabPage.TabIndex = 2;
      this.ImageTabPage.Text = "Image";
      //
      // StoreInGalleryCheckBox
      //
      this.StoreInGalleryCheckBox.Location = new System.Drawing.Point(67, 257);
      this.StoreInGalleryCheckBox.Name = "StoreInGalleryCheckBox";
      this.StoreInGalleryCheckBox.Size = new System.Drawing.Size(104, 18);
      this.StoreInGalleryCheckBox.TabIndex = 6;
      this.StoreInGalleryCheckBox.Text = "Store in gallery";
      this.StoreInGalleryCheckBox.CheckedChanged += new System.EventHandler(this.StoreInGalleryCheckBox_CheckedChanged);
      //
      // AliasTextBox
      //
      this.AliasTextBox.Location = new System.Drawing.Point(67, 234);
      this.AliasTextBox.Name = "AliasTextBox";
      this.AliasTextBox.Size = new System.Drawing.Size(203, 20);
      this.AliasTextBox.TabIndex = 5;
      this.AliasTextBox.Text = "";
      this.AliasTextBox.TextChanged += new System.EventHandler(this.AliasTextBox_TextChanged);
      //
      // label7
      //
      this.label7.Location = new System.Drawing.Point(10, 236);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(62, 18);
      this.label7.TabIndex = 4;
      this.label7.Text = "Alias:";
      //
      // SelectImageButton
      //
      this.SelectImageButton.Location = new System.Drawing.Point(274, 211);
      this.SelectImageButton.Name = "SelectImageButton";
      this.SelectImageButton.Size = new System.Drawing.Size(24, 20);
      this.SelectImageButton.TabIndex = 3;
      this.SelectImageButton.Text = "&...";
      this.SelectImageButton.Click += new System.EventHandler(this.SelectImageButton_Click);
      //
      // ImageFileNameTextBox
      //
      this.ImageFileNameTextBox.Enabled = false;
      this.ImageFileNameTextBox.Location = new System.Drawing.Point(67, 211);
      this.ImageFileNameTextBox.Name = "ImageFileNameTextBox";
      this.ImageFileNameTextBox.ReadOnly = true;
      this.ImageFileNameTextBox.Size = new System.Drawing.Size(203, 20);
      this.ImageFileNameTextBox.TabIndex = 2;
      this.ImageFileNameTextBox.Text = "";
      //
      // label3
      //
      this.label3.Location = new System.Drawing.Point(10, 213);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(62, 18);
      this.label3.TabIndex = 1;
      this.label3.Text = "File name:";
      //
      // ImagePreviewGroup
      //
      this.ImagePreviewGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nScollableImageSelector1,
        this.ImageManagerToolBar});
      this.ImagePreviewGroup.Location = new System.Drawing.Point(4, 1);
      this.ImagePreviewGroup.Name = "ImagePreviewGroup";
      this.ImagePreviewGroup.Size = new System.Drawing.Size(299, 205);
      this.ImagePreviewGroup.TabIndex = 0;
      this.ImagePreviewGroup.TabStop = false;
      this.ImagePreviewGroup.Text = "Preview";
      //
      // nScollableImageSelector1
      //
      this.nScollableImageSelector1.AutoScroll = true;
      this.nScollableImageSelector1.ImageSelector = null;
      this.nScollableImageSelector1.Location = new System.Drawing.Point(5, 15);
      this.nScollableImageSelector1.Name = "nScollableImageSelector1";
      this.nScollableImageSelector1.Size = new System.Drawing.Size(290, 158);
      this.nScollableImageSelector1.TabIndex = 2;
      //
      // ImageManagerToolBar
      //
      this.ImageManagerToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
        this.ZoomInButton,
        this.ZoomOutButton,
        this.DeleteImageButton});
      this.ImageManagerToolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ImageManagerToolBar.DropDownArrows = true;
      this.ImageManagerToolBar.ImageList = this.ToolbarImageList;
      this.ImageManagerToolBar.Location = new System.Drawing.Point(3, 177);
      this.ImageManagerToolBar.Name = "ImageManagerToolBar";
      this.ImageManagerToolBar.ShowToolTips = true;
      this.ImageManagerToolBar.Size = new System.Drawing.Size(293, 25);
      this.ImageManagerToolBar.TabIndex = 1;
      this.ImageManagerToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ImageManagerToolBar_ButtonClick);
      //
      // ZoomInButton
      //
      this.ZoomInButton.ImageIndex = 0;
      this.ZoomInButton.ToolTipText = "Zoom in";
      //
      // ZoomOutButton
      //
      this.ZoomOutButton.ImageIndex = 1;
      this.ZoomOutButton.ToolTipText = "Zoom out";
      this.ZoomOutButton.Enabled = false;
      //
      // DeleteImageButton
      //
      this.DeleteImageButton.ImageIndex = 2;
      this.DeleteImageButton.ToolTipText = "Delete";
      this.DeleteImageButton.Enabled = false;
      //
      // ToolbarImageList
      //
      this.ToolbarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.ToolbarImageList.ImageSize = new System.Drawing.Size(16, 16);
      this.ToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImageList.ImageStream")));
      this.ToolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
      //
      // AdvancedGradientTabPage
      //
      this.AdvancedGradientTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.AGAliasTextBox,
        this.label10,
        this.groupBox2,
        this.PredefinedAGComboBox,
        this.label9});
      this.AdvancedGradientTabPage.Location = new System.Drawing.Point(4, 22);
      this.AdvancedGradientTabPage.Name = "AdvancedGradientTabPage";
      this.AdvancedGradientTabPage.Size = new System.Drawing.Size(308, 282);
      this.AdvancedGradientTabPage.TabIndex = 4;
      this.AdvancedGradientTabPage.Text = "Advanced Gradient";
      //
      // AGAliasTextBox
      //
      this.AGAliasTextBox.Location = new System.Drawing.Point(121, 228);
      this.AGAliasTextBox.Name = "AGAliasTextBox";
      this.AGAliasTextBox.Size = new System.Drawing.Size(182, 20);
      this.AGAliasTextBox.TabIndex = 6;
      this.AGAliasTextBox.Text = "";
      this.AGAliasTextBox.TextChanged += new System.EventHandler(this.AGAliasTextBox_TextChanged);
      //
      // label10
      //
      this.label10.Location = new System.Drawing.Point(4, 231);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(113, 17);
      this.label10.TabIndex = 5;
      this.label10.Text = "Alias:";
      //
      // groupBox2
      //
      this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.AGManagerToolBar,
        this.nScollableImageSelector2});
      this.groupBox2.Location = new System.Drawing.Point(4, 1);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(299, 216);
      this.groupBox2.TabIndex = 4;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Preview";
      //
      // AGManagerToolBar
      //
      this.AGManagerToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
        this.AGEditToolBarButton,
        this.AGDeleteToolBarButton,
        this.AGZoomInToolBarButton,
        this.AGZoomOutToolBarButton,
        this.AGAddToCustomToolBarButton});
      this.AGManagerToolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.AGManagerToolBar.DropDownArrows = true;
      this.AGManagerToolBar.ImageList = this.ToolbarImageList;
      this.AGManagerToolBar.Location = new System.Drawing.Point(3, 188);
      this.AGManagerToolBar.Name = "AGManagerToolBar";
      this.AGManagerToolBar.ShowToolTips = true;
      this.AGManagerToolBar.Size = new System.Drawing.Size(293, 25);
      this.AGManagerToolBar.TabIndex = 4;
      this.AGManagerToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.AGManagerToolBar_ButtonClick);
      //
      // AGEditToolBarButton
      //
      this.AGEditToolBarButton.ImageIndex = 3;
      this.AGEditToolBarButton.ToolTipText = "Edit";
      //
      // AGDeleteToolBarButton
      //
      this.AGDeleteToolBarButton.ImageIndex = 2;
      this.AGDeleteToolBarButton.ToolTipText = "Delete";
      //
      // AGZoomInToolBarButton
      //
      this.AGZoomInToolBarButton.ImageIndex = 0;
      this.AGZoomInToolBarButton.ToolTipText = "Zoom in";
      //
      // AGZoomOutToolBarButton
      //
      this.AGZoomOutToolBarButton.ImageIndex = 1;
      this.AGZoomOutToolBarButton.ToolTipText = "Zoom out";
      //
      // AGAddToCustomToolBarButton
      //
      this.AGAddToCustomToolBarButton.ImageIndex = 4;
      this.AGAddToCustomToolBarButton.ToolTipText = "Add to Custom";
      //
      // nScollableImageSelector2
      //
      this.nScollableImageSelector2.AutoScroll = true;
      this.nScollableImageSelector2.ImageSelector = null;
      this.nScollableImageSelector2.Location = new System.Drawing.Point(5, 15);
      this.nScollableImageSelector2.Name = "nScollableImageSelector2";
      this.nScollableImageSelector2.Size = new System.Drawing.Size(290, 171);
      this.nScollableImageSelector2.TabIndex = 3;
      //
      // PredefinedAGComboBox
      //
      this.PredefinedAGComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PredefinedAGComboBox.Location = new System.Drawing.Point(121, 252);
      this.PredefinedAGComboBox.Name = "PredefinedAGComboBox";
      this.PredefinedAGComboBox.Size = new System.Drawing.Size(182, 21);
      this.PredefinedAGComboBox.TabIndex = 1;
      this.PredefinedAGComboBox.SelectedIndexChanged += new System.EventHandler(this.PredefinedAGComboBox_SelectedIndexChanged);
      //
      // label9
      //
      this.label9.Location = new System.Drawing.Point(4, 256);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(113, 17);
      this.label9.TabIndex = 0;
      this.label9.Text = "Predefined gradients:";
      //
      // GradientTabPage
      //
      this.GradientTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nEndGradientColorButton,
        this.nBeginGradientColorButton,
        this.VariantsgroupBox,
        this.ShadingStylesGroupBox,
        this.label2,
        this.label1});
      this.GradientTabPage.Location = new System.Drawing.Point(4, 22);
      this.GradientTabPage.Name = "GradientTabPage";
      this.GradientTabPage.Size = new System.Drawing.Size(308, 282);
      this.GradientTabPage.TabIndex = 1;
      this.GradientTabPage.Text = "Gradient";
      //
      // nEndGradientColorButton
      //
      this.nEndGradientColorButton.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
      this.nEndGradientColorButton.DrawImageBoundRect = true;
      this.nEndGradientColorButton.Location = new System.Drawing.Point(116, 34);
      this.nEndGradientColorButton.Name = "nEndGradientColorButton";
      this.nEndGradientColorButton.TabIndex = 7;
      this.nEndGradientColorButton.ColorChanged += new System.EventHandler(this.nEndGradientColorButton_ColorChanged);
      //
      // nBeginGradientColorButton
      //
      this.nBeginGradientColorButton.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
      this.nBeginGradientColorButton.DrawImageBoundRect = true;
      this.nBeginGradientColorButton.Location = new System.Drawing.Point(12, 34);
      this.nBeginGradientColorButton.Name = "nBeginGradientColorButton";
      this.nBeginGradientColorButton.TabIndex = 6;
      this.nBeginGradientColorButton.ColorChanged += new System.EventHandler(this.nBeginGradientColorButton_ColorChanged);
      //
      // VariantsgroupBox
      //
      this.VariantsgroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.nGradientImageSelector1});
      this.VariantsgroupBox.Location = new System.Drawing.Point(132, 81);
      this.VariantsgroupBox.Name = "VariantsgroupBox";
      this.VariantsgroupBox.Size = new System.Drawing.Size(166, 173);
      this.VariantsgroupBox.TabIndex = 5;
      this.VariantsgroupBox.TabStop = false;
      this.VariantsgroupBox.Text = "Variants";
      //
      // nGradientImageSelector1
      //
      this.nGradientImageSelector1.AcceptDeleteButton = false;
      this.nGradientImageSelector1.AcceptEnterKey = false;
      this.nGradientImageSelector1.AllowMultipleSelection = false;
      this.nGradientImageSelector1.BeginColor = System.Drawing.Color.White;
      this.nGradientImageSelector1.EndColor = System.Drawing.Color.Black;
      this.nGradientImageSelector1.GradientStyle = Xceed.Chart.GLCore.GradientStyle.Horizontal;
      this.nGradientImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalOverflow;
      this.nGradientImageSelector1.Location = new System.Drawing.Point(3, 15);
      this.nGradientImageSelector1.LockInvalidate = false;
      this.nGradientImageSelector1.MaxColCount = 8;
      this.nGradientImageSelector1.MaxRowCount = 8;
      this.nGradientImageSelector1.Name = "nGradientImageSelector1";
      this.nGradientImageSelector1.PanelDistance = new System.Drawing.Size(2, 2);
      this.nGradientImageSelector1.PanelSize = new System.Drawing.Size(40, 40);
      this.nGradientImageSelector1.RespondToKeyboardEvents = true;
      this.nGradientImageSelector1.RespondToMouseEvents = true;
      this.nGradientImageSelector1.SelectedPanel = null;
      this.nGradientImageSelector1.SelectedPanelIndex = -1;
      this.nGradientImageSelector1.Size = new System.Drawing.Size(155, 155);
      this.nGradientImageSelector1.TabIndex = 0;
      this.nGradientImageSelector1.SelectedItemChanged += new System.EventHandler(this.nGradientImageSelector1_SelectedItemChanged);
      //
      // ShadingStylesGroupBox
      //
      this.ShadingStylesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.FromCenterRadioButton,
        this.FromCornerRadioButton,
        this.DiagonalDownRadioButton,
        this.DiagonalUpRadioButton,
        this.VerticalRadioButton,
        this.HorizontalRadioButton});
      this.ShadingStylesGroupBox.Location = new System.Drawing.Point(9, 81);
      this.ShadingStylesGroupBox.Name = "ShadingStylesGroupBox";
      this.ShadingStylesGroupBox.Size = new System.Drawing.Size(115, 173);
      this.ShadingStylesGroupBox.TabIndex = 4;
      this.ShadingStylesGroupBox.TabStop = false;
      this.ShadingStylesGroupBox.Text = "Shading styles";
      //
      // FromCenterRadioButton
      //
      this.FromCenterRadioButton.Location = new System.Drawing.Point(12, 147);
      this.FromCenterRadioButton.Name = "FromCenterRadioButton";
      this.FromCenterRadioButton.Size = new System.Drawing.Size(99, 16);
      this.FromCenterRadioButton.TabIndex = 5;
      this.FromCenterRadioButton.Text = "From Center";
      this.FromCenterRadioButton.CheckedChanged += new System.EventHandler(this.FromCenterRadioButton_CheckedChanged);
      //
      // FromCornerRadioButton
      //
      this.FromCornerRadioButton.Location = new System.Drawing.Point(12, 121);
      this.FromCornerRadioButton.Name = "FromCornerRadioButton";
      this.FromCornerRadioButton.Size = new System.Drawing.Size(99, 16);
      this.FromCornerRadioButton.TabIndex = 4;
      this.FromCornerRadioButton.Text = "From Corner";
      this.FromCornerRadioButton.CheckedChanged += new System.EventHandler(this.FromCornerRadioButton_CheckedChanged);
      //
      // DiagonalDownRadioButton
      //
      this.DiagonalDownRadioButton.Location = new System.Drawing.Point(12, 95);
      this.DiagonalDownRadioButton.Name = "DiagonalDownRadioButton";
      this.DiagonalDownRadioButton.Size = new System.Drawing.Size(99, 16);
      this.DiagonalDownRadioButton.TabIndex = 3;
      this.DiagonalDownRadioButton.Text = "Diagonal Down";
      this.DiagonalDownRadioButton.CheckedChanged += new System.EventHandler(this.DiagonalDownRadioButton_CheckedChanged);
      //
      // DiagonalUpRadioButton
      //
      this.DiagonalUpRadioButton.Location = new System.Drawing.Point(12, 69);
      this.DiagonalUpRadioButton.Name = "DiagonalUpRadioButton";
      this.DiagonalUpRadioButton.Size = new System.Drawing.Size(99, 16);
      this.DiagonalUpRadioButton.TabIndex = 2;
      this.DiagonalUpRadioButton.Text = "Diagonal Up";
      this.DiagonalUpRadioButton.CheckedChanged += new System.EventHandler(this.DiagonalUpRadioButton_CheckedChanged);
      //
      // VerticalRadioButton
      //
      this.VerticalRadioButton.Location = new System.Drawing.Point(12, 43);
      this.VerticalRadioButton.Name = "VerticalRadioButton";
      this.VerticalRadioButton.Size = new System.Drawing.Size(99, 16);
      this.VerticalRadioButton.TabIndex = 1;
      this.VerticalRadioButton.Text = "Vertical";
      this.VerticalRadioButton.CheckedChanged += new System.EventHandler(this.VerticalRadioButton_CheckedChanged);
      //
      // HorizontalRadioButton
      //
      this.HorizontalRadioButton.Location = new System.Drawing.Point(12, 17);
      this.HorizontalRadioButton.Name = "HorizontalRadioButton";
      this.HorizontalRadioButton.Size = new System.Drawing.Size(99, 16);
      this.HorizontalRadioButton.TabIndex = 0;
      this.HorizontalRadioButton.Text = "Horizontal";
      this.HorizontalRadioButton.CheckedChanged += new System.EventHandler(this.HorizontalRadioButton_CheckedChanged);
      //
      // label2
      //
      this.label2.Location = new System.Drawing.Point(116, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(83, 18);
      this.label2.TabIndex = 3;
      this.label2.Text = "End color:";
      //
      // label1
      //
      this.label1.Location = new System.Drawing.Point(12, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(80, 18);
      this.label1.TabIndex = 2;
      this.label1.Text = "Begin color:";
      //
      // TransparencyScrollBar
      //
      this.TransparencyScrollBar.Location = new System.Drawing.Point(84, 317);
      this.TransparencyScrollBar.Maximum = 110;
      this.TransparencyScrollBar.Name = "TransparencyScrollBar";
      this.TransparencyScrollBar.Size = new System.Drawing.Size(172, 16);
      this.TransparencyScrollBar.TabIndex = 1;
      this.TransparencyScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.TransparencyScrollBar_Scroll);
      //
      // TransparencyPercentLabel
      //
      this.TransparencyPercentLabel.Location = new System.Drawing.Point(267, 318);
      this.TransparencyPercentLabel.Name = "TransparencyPercentLabel";
      this.TransparencyPercentLabel.Size = new System.Drawing.Size(44, 15);
      this.TransparencyPercentLabel.TabIndex = 2;
      //
      // label4
      //
      this.label4.Location = new System.Drawing.Point(2, 318);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(78, 15);
      this.label4.TabIndex = 3;
      this.label4.Text = "Transparency:";
      //
      // label8
      //
      this.label8.Location = new System.Drawing.Point(327, 195);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(58, 14);
      this.label8.TabIndex = 5;
      this.label8.Text = "Preview:";
      //
      // nPreviewImageSelector1
      //
      this.nPreviewImageSelector1.AcceptDeleteButton = false;
      this.nPreviewImageSelector1.AcceptEnterKey = false;
      this.nPreviewImageSelector1.AllowMultipleSelection = false;
      this.nPreviewImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalOverflow;
      this.nPreviewImageSelector1.Location = new System.Drawing.Point(327, 217);
      this.nPreviewImageSelector1.LockInvalidate = false;
      this.nPreviewImageSelector1.MaxColCount = 8;
      this.nPreviewImageSelector1.MaxRowCount = 8;
      this.nPreviewImageSelector1.Name = "nPreviewImageSelector1";
      this.nPreviewImageSelector1.PanelDistance = new System.Drawing.Size(1, 1);
      this.nPreviewImageSelector1.PanelSize = new System.Drawing.Size(10, 10);
      this.nPreviewImageSelector1.RespondToKeyboardEvents = true;
      this.nPreviewImageSelector1.RespondToMouseEvents = true;
      this.nPreviewImageSelector1.SelectedPanel = null;
      this.nPreviewImageSelector1.SelectedPanelIndex = -1;
      this.nPreviewImageSelector1.Size = new System.Drawing.Size(90, 92);
      this.nPreviewImageSelector1.TabIndex = 6;
      //
      // AdvancedButton
      //
      this.AdvancedButton.Location = new System.Drawing.Point(327, 162);
      this.AdvancedButton.Name = "AdvancedButton";
      this.AdvancedButton.Size = new System.Drawing.Size(91, 23);
      this.AdvancedButton.TabIndex = 7;
      this.AdvancedButton.Text = "Advanced...";
      this.AdvancedButton.Click += new System.EventHandler(this.AdvancedButton_Click);
      //
      // NFillEffectUC
      //
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.AdvancedButton,
        this.nPreviewImageSelector1,
        this.label8,
        this.label4,
        this.TransparencyPercentLabel,
        this.TransparencyScrollBar,
        this.fillEffectType});
      this.Name = "NFillEffectUC";
      this.Size = new System.Drawing.Size(435, 347);
      this.Load += new System.EventHandler(this.NFillEffectUC_Load);
      this.fillEffectType.ResumeLayout(false);
      this.SolidColorPage.ResumeLayout(false);
      this.PatternTabPage.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.ImageTabPage.ResumeLayout(false);
      this.ImagePreviewGroup.ResumeLayout(false);
      this.AdvancedGradientTabPage.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.GradientTabPage.ResumeLayout(false);
      this.VariantsgroupBox.ResumeLayout(false);
      this.ShadingStylesGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Finishes layout that depends on runtime sizes, creates the two selectors that the designer
    /// does not build, and puts the tabs in the order the FillEffectType cast expects. The
    /// tab-change handler is attached only after the reorder, so Clear and AddRange cannot fire it.
    /// </summary>
    private void InitSelectors()
    {
      // The preview holds a single panel filling the control, less a 1-pixel margin on each side.
      nPreviewImageSelector1.PanelSize = new Size(nPreviewImageSelector1.Size.Width-2, nPreviewImageSelector1.Size.Height-2);


			// The color grid is capped at 8 columns, then the control is resized to the grid's
			// computed size, and the Choose color button is placed 3 pixels below it at the same
			// width.
			nColorImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalMaxCol;
			nColorImageSelector1.MaxColCount    = 8;
			nColorImageSelector1.RearrangePanels();
			Size selectorSize = nColorImageSelector1.GetSize();
			nColorImageSelector1.Width  = selectorSize.Width;
			nColorImageSelector1.Height = selectorSize.Height;
			ChooseColorButton.Top       = nColorImageSelector1.Top + nColorImageSelector1.Height + 3;
			ChooseColorButton.Width     = selectorSize.Width;

			// Gradient
			nGradientImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalMaxCol;
			// Two columns of square panels with a 2-pixel gap on both sides of each: a 155-pixel
			// client width gives (155 - 2*2*2)/2 = 73 pixels per panel.
			nGradientImageSelector1.MaxColCount    = 2;
			int panelDistance = 2;
			int panelSize     = (nGradientImageSelector1.ClientRectangle.Width - (panelDistance * 2 * 2))/2;
			nGradientImageSelector1.PanelSize      = new System.Drawing.Size(panelSize, panelSize);
			nGradientImageSelector1.PanelDistance  = new System.Drawing.Size(panelDistance, panelDistance);
			nGradientImageSelector1.RearrangePanels();

			// Image
			nFileImageSelector1 = new NFileImageSelector();
			// Subscribed before the selector is handed to the scrolling host so that selections
			// made there update the file fields and the preview.
			nFileImageSelector1.SelectedItemChanged += new EventHandler(nFileImageSelector1_SelectedItemChanged);
      nScollableImageSelector1.ImageSelector = nFileImageSelector1;

			// Pattern
			nPatternImageSelector1.LayoutStrategy = LayoutStrategy.lsHorizontalMaxCol;
			// Sizes panels for an 8 by 6 grid with 1-pixel gaps: 9 gaps across and 7 down. A 275
			// by 181 client area gives (275-9)/8 = 33 by (181-7)/6 = 29 pixels.
			nPatternImageSelector1.MaxColCount    = 8;
			panelDistance                         = 1;
			int panelWidth                        = (nPatternImageSelector1.ClientRectangle.Width - panelDistance*9)/8;
			int panelHeight                       = (nPatternImageSelector1.ClientRectangle.Height - panelDistance*7)/6;
			nPatternImageSelector1.PanelSize      = new System.Drawing.Size(panelWidth, panelHeight);
			nPatternImageSelector1.PanelDistance  = new System.Drawing.Size(panelDistance, panelDistance);
			nPatternImageSelector1.RearrangePanels();

      // AdvancedGradient
      nAdvancedGradientSelector1          = new NAdvancedGradientSelector();
      nAdvancedGradientSelector1.SelectedItemChanged += new EventHandler(nAdvancedGradientSelector1_SelectedItemChanged);

      nScollableImageSelector2.ImageSelector= nAdvancedGradientSelector1;

      // reorder tpages
      fillEffectType.Controls.Clear();
      // This order makes each tab index equal to the FillEffectType value it is cast to elsewhere;
      // the designer order differs.
      fillEffectType.Controls.AddRange(new System.Windows.Forms.Control[] 
                                       {
                                         SolidColorPage,
                                         GradientTabPage,
                                         ImageTabPage,
                                         PatternTabPage,
                                         AdvancedGradientTabPage 
                                       }
                                      );

      fillEffectType.SelectedIndexChanged += new EventHandler(fillEffectType_SelectedIndexChanged);
    }

    /// <summary>
    /// Replaces the single preview panel. A null source shows a blank panel in the system control
    /// color. Otherwise the source is cloned so that resizing and repositioning it here leaves the
    /// panel in its own selector untouched.
    /// </summary>
    private void SetActivePreviewPanel(NBasePanel previewPanel)
    {
      nPreviewImageSelector1.Panels.Clear();
      NBasePanel nPanel;
      if (previewPanel == null)
        nPanel = new NColorPanel(nPreviewImageSelector1, Color.FromKnownColor( KnownColor.Control ), 0);
      else
        nPanel = (NBasePanel) previewPanel.Clone();
      //
      //Set panel properties
      nPanel.DistanceFromBorder = 0;
      // Forced to the normal state so that a selected source panel is not drawn highlighted in the
      // preview.
      nPanel.PanelState         = PanelState.psNormal;
      nPanel.Position           = new Rectangle(0, 0, nPreviewImageSelector1.Width, nPreviewImageSelector1.Height);
      nPreviewImageSelector1.AddPanel( nPanel );
    }

    /// <summary>
    /// Saves the image and advanced gradient galleries; both selectors exist only after the Load
    /// handler.
    /// </summary>
    internal void UpdateRegistryCollections()
    {
      nFileImageSelector1.StoreGallery();
      nAdvancedGradientSelector1.StoreGallery();
    }

    /// <summary>
    /// The selectors are built first, then each tab is filled from the fill's current values. Each
    /// value is set and then its change handler is called directly with nulls so that the labels,
    /// enabled states and preview match. The tab is selected last, so the preview ends up showing
    /// the fill's actual type.
    /// </summary>
    private void NFillEffectUC_Load(object sender, System.EventArgs e)
    {
      InitSelectors();


			// Then setup UC
			Color clr = m_FillEffect.Color;
			// Converts alpha to a transparency percentage: A=255 gives 0, A=128 gives
			// (127*100/255) = 49, and A=0 gives 100.
			TransparencyScrollBar.Value = (int) ((255f-clr.A) * 100f / 255f);
			// Called directly so that the percent label is filled; the handler ignores both
			// arguments.
			TransparencyScrollBar_Scroll(null, null);

      // The color grid is given the opaque RGB, because the alpha is shown by the transparency bar
      // instead.
      nColorImageSelector1.SelectedColor = Color.FromArgb(clr.R, clr.G, clr.B);
			nColorImageSelector1_SelectedItemChanged(null, null);

			// Gradient
			switch(m_FillEffect.GradientStyle)
			{
				case Xceed.Chart.GLCore.GradientStyle.Horizontal:         HorizontalRadioButton.Checked    = true; break;
				case Xceed.Chart.GLCore.GradientStyle.Vertical:           VerticalRadioButton.Checked      = true; break;
				case Xceed.Chart.GLCore.GradientStyle.DiagonalUp:         DiagonalUpRadioButton.Checked    = true; break;
				case Xceed.Chart.GLCore.GradientStyle.DiagonalDown:       DiagonalDownRadioButton.Checked  = true; break;
				case Xceed.Chart.GLCore.GradientStyle.FromCorner:         FromCornerRadioButton.Checked = true; break;
				case Xceed.Chart.GLCore.GradientStyle.FromCenter:         FromCenterRadioButton.Checked = true; break;
				// Any style not listed falls back to Horizontal.
				default:                                   HorizontalRadioButton.Checked    = true; break;
			}
			nBeginGradientColorButton.Color = m_FillEffect.BeginColor;
			nEndGradientColorButton.Color = m_FillEffect.EndColor;

			nGradientImageSelector1.BeginColor         = m_FillEffect.BeginColor;
			nGradientImageSelector1.EndColor           = m_FillEffect.EndColor;
			// The variant's enum value is used directly as a panel index; the gradient selection
			// handler reverses this cast.
			nGradientImageSelector1.SelectedPanelIndex = (int) m_FillEffect.GradientVariant;

      nFileImageSelector1.SelectedImageFile = m_FillEffect.ImageFileName;
      nFileImageSelector1.RearrangePanels();
      // Refreshes the file name, alias and gallery fields from the image selected from the fill's
      // file name.
      nFileImageSelector1_SelectedItemChanged(null, null);

			nBeginPatternColorButton.Color = m_FillEffect.BeginColor;
			nEndPatternColorButton.Color = m_FillEffect.EndColor;

			nPatternImageSelector1.BeginColor         = m_FillEffect.BeginColor;
			nPatternImageSelector1.EndColor           = m_FillEffect.EndColor;
			// The pattern enum value is likewise used as the panel index.
			nPatternImageSelector1.SelectedPanelIndex = (int) m_FillEffect.PatternType;
			PatternNameLabel.Text                     = FillEffect.GetPatternName(m_FillEffect.PatternType);


      // advanced gradient
      string[] advancedGradientDescriptions = {"Custom",
                                                "WhiteOnBlack",
                                                "WhiteOnRed",
                                                "WhiteOnGreen",
                                                "WhiteOnBlue",
                                                "Red",
                                                "Green",
                                                "Blue",
                                                "Sunset",
                                                "NightFall1",
                                                "NightFall2",
                                                "Ocean1",
                                                "Ocean2",
                                                "Ocean3",
                                                "Ocean4",
                                                "CalmWater1",
                                                "CalmWater2",
                                                "Desert1",
                                                "Desert2",
                                                "Fire1",
                                                "Fire2",
                                                "Fog1",
                                                "Fog2",
                                                "Mahogany1",
                                                "Mahogany2"};
      // Item 0 is the custom list; item i for i >= 1 maps to AdvancedGradientScheme value i-1, so
      // this list must stay in the enum's order.
      foreach (string advancedGradientDescription in advancedGradientDescriptions)
        PredefinedAGComboBox.Items.Add(advancedGradientDescription);

      PredefinedAGComboBox.SelectedIndex = 0;
      PredefinedAGComboBox_SelectedIndexChanged(null, null);
      
      // reset selecteditem in case the fillEffect is a color, gradient,...
      nAdvancedGradientSelector1.SelectedAdvancedGradientDescription = m_FillEffect.AdvancedGradientDescription;
      // Reselects the fill's own advanced gradient after the combo handler loaded the list, and
      // refreshes the alias, buttons and preview.
      nAdvancedGradientSelector1_SelectedItemChanged(null, null);

      // create a new m_FillEffectTypeDependentState with the current fill effect
      // the user can choose a new different typeDependent state using the NAdvancedFillEffectPropsForm
      m_FillEffectTypeDependentState = new NFillEffectTypeDependentState();
      // Snapshots the type-dependent settings of the incoming fill so that
      // UpdateFillEffectProperties can reapply them later.
      m_FillEffectTypeDependentState.InitFromFillEffect( m_FillEffect );
      // Setting the index may not raise SelectedIndexChanged, for example when it is already 0, so
      // the handler is also called directly.
      fillEffectType.SelectedIndex = (int) m_FillEffect.FEType;

      fillEffectType_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Clamps to 0 to 100 because the bar's Maximum is 110. The label and the fill are updated on
    /// every scroll.
    /// </summary>
    private void TransparencyScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
      int newValue = TransparencyScrollBar.Value;
      if (newValue < 0) newValue = 0;
      if (newValue > 100) newValue = 100;

      TransparencyPercentLabel.Text = Convert.ToString(newValue) + "%";
      m_FillEffect.SetTransparencyPercent(newValue);
    }

    /// <summary>
    /// On OK the chosen color, including any alpha, goes to both the grid and the fill, and the
    /// preview shows it; Cancel changes nothing.
    /// </summary>
    private void ChooseColorButton_Click(object sender, System.EventArgs e)
    {
			ColorDialog dialog     = new ColorDialog();
			dialog.Color           = m_FillEffect.Color;
			dialog.SolidColorOnly  = false;

			if (dialog.ShowDialog() == DialogResult.OK) 
			{
        nColorImageSelector1.SelectedColor = dialog.Color;

				m_FillEffect.Color = dialog.Color;
				SetActivePreviewPanel(new NColorPanel(null, dialog.Color, 0));
			}
    }

    /// <summary>
    /// Indexes outside 0 to 4 (such as -1 with no tab) leave the type unchanged; the preview then
    /// shows the current selection of that type's selector.
    /// </summary>
    private void fillEffectType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if( ( fillEffectType.SelectedIndex <= 4 )
      &&  ( fillEffectType.SelectedIndex >= 0 ) )
      {
        m_FillEffect.FEType = (FillEffectType) fillEffectType.SelectedIndex;
      }

      switch (m_FillEffect.FEType)
			{
				case FillEffectType.Color:           SetActivePreviewPanel(new NColorPanel(null, m_FillEffect.Color, 0)); break;
				case FillEffectType.Gradient:        SetActivePreviewPanel(nGradientImageSelector1.SelectedPanel);     break;
				case FillEffectType.Image:           SetActivePreviewPanel(nFileImageSelector1.SelectedPanel);         break;
				case FillEffectType.Pattern:         SetActivePreviewPanel(nPatternImageSelector1.SelectedPanel);      break;
        case FillEffectType.AdvancedGradient: SetActivePreviewPanel(nAdvancedGradientSelector1.SelectedPanel);  break;
			}
    }

    /// <summary>
    /// The Load handler calls this with nulls so that the fill and the preview pick up the grid's
    /// color.
    /// </summary>
    private void nColorImageSelector1_SelectedItemChanged(object sender, System.EventArgs e)
    {
			m_FillEffect.Color = nColorImageSelector1.SelectedColor;
			SetActivePreviewPanel(nColorImageSelector1.SelectedPanel);
    }

    /// <summary>
    /// Shared by all six radio buttons. Each one raises CheckedChanged both when it is cleared and
    /// when it is checked, so the guard ignores the cleared one. FromCenter offers only two
    /// variants, so a variant index above 1 is folded with modulo 2: index 3 becomes 1 and index 2
    /// becomes 0. FromCenter forces a full repaint; the other styles use SmartInvalidate.
    /// </summary>
    protected void ChangeGradientStyle(object sender, Xceed.Chart.GLCore.GradientStyle nGradientStyle)
    {
			if (!((System.Windows.Forms.RadioButton) sender).Checked) return;

			m_FillEffect.GradientStyle = nGradientStyle;

			int choice = nGradientImageSelector1.SelectedPanelIndex;
			nGradientImageSelector1.GradientStyle = nGradientStyle;
			if (nGradientStyle == Xceed.Chart.GLCore.GradientStyle.FromCenter && choice > 1) 
			{
				choice = choice % 2;
			}

			nGradientImageSelector1.SelectedPanelIndex = choice;
      if (nGradientStyle == Xceed.Chart.GLCore.GradientStyle.FromCenter)
        nGradientImageSelector1.Invalidate();
      else
        nGradientImageSelector1.SmartInvalidate();

			// Refreshes the preview and stores the possibly folded variant in the fill.
			nGradientImageSelector1_SelectedItemChanged(null, null);
		}

		private void HorizontalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.Horizontal);
		}

		private void VerticalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.Vertical);
		}

		private void DiagonalUpRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.DiagonalUp);
		}

		private void DiagonalDownRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.DiagonalDown);
		}

		private void FromCornerRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.FromCorner);
		}

		private void FromCenterRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeGradientStyle(sender, Xceed.Chart.GLCore.GradientStyle.FromCenter);
		}

		/// <summary>
		/// The fill keeps its old variant when nothing is selected; the preview then goes blank.
		/// </summary>
		private void nGradientImageSelector1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			//Put the active preview panel in preview
			SetActivePreviewPanel(nGradientImageSelector1.SelectedPanel);
			//Update the FillEffect attributes
			if (nGradientImageSelector1.SelectedPanel != null) 
			{
				m_FillEffect.GradientVariant = (Xceed.Chart.GLCore.GradientVariant) nGradientImageSelector1.SelectedPanelIndex;
			}
		}

		/// <summary>
		/// The gradient colors are not written to the fill here; UpdateFillEffectProperties reads
		/// them from the buttons. Only the swatches and the preview change.
		/// </summary>
		private void nBeginGradientColorButton_ColorChanged(object sender, System.EventArgs e)
		{

			nGradientImageSelector1.BeginColor = nBeginGradientColorButton.Color;
			nGradientImageSelector1_SelectedItemChanged(null, null);
      nGradientImageSelector1.SmartInvalidate();
		}

		private void nEndGradientColorButton_ColorChanged(object sender, System.EventArgs e)
		{
			nGradientImageSelector1.EndColor = nEndGradientColorButton.Color;
			nGradientImageSelector1_SelectedItemChanged(null, null);
      nGradientImageSelector1.SmartInvalidate();
		}

		/// <summary>
		/// Painting is locked while both colors change so that the two assignments do not each
		/// redraw; one SmartInvalidate follows the unlock. As with the gradient, the fill's colors
		/// are read from the buttons later.
		/// </summary>
		private void UpdatePattern(Color beginColor, Color endColor)
		{
			nPatternImageSelector1.LockInvalidate = true;

			int choice                            = nPatternImageSelector1.SelectedPanelIndex;
			nPatternImageSelector1.BeginColor     = beginColor;
			nPatternImageSelector1.EndColor       = endColor;
			nPatternImageSelector1.LockInvalidate = false;
			nPatternImageSelector1.SmartInvalidate();
			SetActivePreviewPanel(nPatternImageSelector1.SelectedPanel);
		}

		private void nBeginPatternColorButton_ColorChanged(object sender, System.EventArgs e)
		{
			UpdatePattern(nBeginPatternColorButton.Color, nEndPatternColorButton.Color);
		}

		private void nEndPatternColorButton_ColorChanged(object sender, System.EventArgs e)
		{
			UpdatePattern(nBeginPatternColorButton.Color, nEndPatternColorButton.Color);
		}

		/// <summary>
		/// Ignored while nothing is selected, so a cleared selection keeps the fill's previous
		/// pattern and name label.
		/// </summary>
		private void nPatternImageSelector1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int nPatternType = nPatternImageSelector1.SelectedPanelIndex;
			if (nPatternType == -1) return;
      
      PatternNameLabel.Text = FillEffect.GetPatternName((PatternType) nPatternType);
			SetActivePreviewPanel(nPatternImageSelector1.SelectedPanel);

			m_FillEffect.PatternType = (Xceed.Chart.GLCore.PatternType) nPatternType;
		}

    /// <summary>
    /// The chosen file is added to the file selector as a new panel, and the handler is then called
    /// directly to refresh the fields and preview. Cancel adds nothing.
    /// </summary>
    private void SelectImageButton_Click(object sender, System.EventArgs e)
    {
			//Browse for a file name
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Bitmap Files (*.bmp)|*.bmp|JPEG Files (*.jpg)|*.jpg|Tiff Files (*.tif)|*.tif|Targa Files (*.tga)|*.tga|Windows Metafiles (*.wmf)|*.wmf|Gif Files (.gif)|*.gif|PNG Files (.png)|*.png|All Files (*.*)|*.*";
      if (dialog.ShowDialog() == DialogResult.OK) 
			{
        nFileImageSelector1.AddPanel(new NImagePanel(nFileImageSelector1, 4, dialog.FileName, string.Empty, true));
        nFileImageSelector1_SelectedItemChanged(null, null);
			}
    }

    /// <summary>
    /// Toggles the image detail fields together with all three toolbar buttons, which ignores
    /// whether a zoom step is still possible.
    /// </summary>
    private void EnableFileControls(bool bEnable)
    {
      ImageFileNameTextBox.Enabled      = bEnable;
      AliasTextBox.Enabled              = bEnable;
      StoreInGalleryCheckBox.Enabled    = bEnable;
      DeleteImageButton.Enabled         = bEnable;
      ZoomInButton.Enabled              = bEnable;
      ZoomOutButton.Enabled             = bEnable;
    }

    /// <summary>
    /// The cast assumes every panel in the file selector is an NImagePanel. Setting the text box
    /// and check box raises their change handlers, which write the same values back to the selected
    /// panel.
    /// </summary>
    private void nFileImageSelector1_SelectedItemChanged(object sender, System.EventArgs e)
    {
      NImagePanel selectedFilePanel = (NImagePanel) nFileImageSelector1.SelectedPanel;

      if (selectedFilePanel == null)
      {
        ImageFileNameTextBox.Text       = string.Empty;
        AliasTextBox.Text               = string.Empty;
        StoreInGalleryCheckBox.Checked  = false;

        EnableFileControls(false);
        
      }
      else
      {
        EnableFileControls(true);
        ImageFileNameTextBox.Text       = selectedFilePanel.FileName;
        AliasTextBox.Text               = selectedFilePanel.Alias;
        StoreInGalleryCheckBox.Checked  = selectedFilePanel.StoreInGallery;
      }
      
      SetActivePreviewPanel(selectedFilePanel);
    }

    /// <summary>
    /// Edits go directly to the selected panel's alias; with no selection they are dropped.
    /// </summary>
    private void AliasTextBox_TextChanged(object sender, System.EventArgs e)
    {
      NImagePanel selectedFilePanel = (NImagePanel) nFileImageSelector1.SelectedPanel;

      if (selectedFilePanel == null)
        return;

      selectedFilePanel.Alias = AliasTextBox.Text;
    }

    /// <summary>
    /// After each zoom step both buttons are re-enabled from what the scroller can still do. Delete
    /// removes the selected panel only when one is selected (index -1 means none).
    /// </summary>
    private void ImageManagerToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
			if (e.Button == ZoomInButton)	
			{ 			
        nScollableImageSelector1.ZoomIn();

        ZoomInButton.Enabled      = nScollableImageSelector1.CanZoomIn();
        ZoomOutButton.Enabled     = nScollableImageSelector1.CanZoomOut();
      }

			if (e.Button == ZoomOutButton) 	
			{ 
        nScollableImageSelector1.ZoomOut();

        ZoomInButton.Enabled      = nScollableImageSelector1.CanZoomIn();
        ZoomOutButton.Enabled     = nScollableImageSelector1.CanZoomOut();
      }

			if (e.Button == DeleteImageButton) 
			{ 
        int currentSelectedIndex = nFileImageSelector1.SelectedPanelIndex;
        if( currentSelectedIndex != -1 )
        {
          nFileImageSelector1.DeletePanel( currentSelectedIndex );
        }
      }
    }

    /// <summary>
    /// Mirrors the check box into the selected image panel; with no panel the value is not stored.
    /// </summary>
    private void StoreInGalleryCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      NImagePanel selectedFilePanel = (NImagePanel) nFileImageSelector1.SelectedPanel;

      if (selectedFilePanel != null)
        selectedFilePanel.StoreInGallery = StoreInGalleryCheckBox.Checked;
    }

    /// <summary>
    /// Edit, Delete and the alias box require a selection in the custom list (combo index 0). Add
    /// is always enabled on the custom list, where it creates a blank gradient; on a predefined
    /// scheme it needs a selection to copy. The alias box is emptied when disabled.
    /// </summary>
    private void UpdateAGButtons()
    {
      bool bSelected = nAdvancedGradientSelector1.SelectedPanel != null;
      AGEditToolBarButton.Enabled     = bSelected && PredefinedAGComboBox.SelectedIndex == 0;
      AGDeleteToolBarButton.Enabled   = bSelected && PredefinedAGComboBox.SelectedIndex == 0;
      AGAliasTextBox.Enabled          = bSelected && PredefinedAGComboBox.SelectedIndex == 0;
      if (!AGAliasTextBox.Enabled)
        AGAliasTextBox.Text = string.Empty;

      AGZoomInToolBarButton.Enabled   = bSelected && nScollableImageSelector2.CanZoomIn();
      AGZoomOutToolBarButton.Enabled  = bSelected && nScollableImageSelector2.CanZoomOut();
      AGAddToCustomToolBarButton.Enabled = (bSelected && PredefinedAGComboBox.SelectedIndex != 0) || PredefinedAGComboBox.SelectedIndex == 0;
    }
    /// <summary>
    /// Reloads the selector with the custom list or the chosen predefined scheme. The previous
    /// panel index is kept but clamped to the new list: index 5 on a 3-panel list becomes 2, and on
    /// an empty list it becomes -1 and no selection is set.
    /// </summary>
    private void PredefinedAGComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int oldIndex  = nAdvancedGradientSelector1.SelectedPanelIndex;
      int newIndex  = PredefinedAGComboBox.SelectedIndex;

      if (newIndex == 0)
        // custom
        nAdvancedGradientSelector1.LoadGradientsInSelector(true, AdvancedGradientScheme.WhiteOnBlack);
      else
        nAdvancedGradientSelector1.LoadGradientsInSelector(false, (AdvancedGradientScheme) (newIndex - 1));

      if (oldIndex >= nAdvancedGradientSelector1.Panels.Count)
        oldIndex = nAdvancedGradientSelector1.Panels.Count - 1;
      if (oldIndex >= 0)
        nAdvancedGradientSelector1.SelectedPanelIndex = oldIndex;
      UpdateAGButtons();
      nAdvancedGradientSelector1.Invalidate();

      // update preview
      nAdvancedGradientSelector1_SelectedItemChanged(null, null);
    }


    /// <summary>
    /// A selected panel's description is written to the fill immediately and its alias shown; with
    /// none the alias box is cleared and disabled. The preview and the toolbar states follow in
    /// both cases.
    /// </summary>
    private void nAdvancedGradientSelector1_SelectedItemChanged(object sender, System.EventArgs e)
    {
      NAdvancedGradientPanel nAdvancedGradientPanel = (NAdvancedGradientPanel) nAdvancedGradientSelector1.SelectedPanel;

      if (nAdvancedGradientPanel != null)
      {
        m_FillEffect.AdvancedGradientDescription  = nAdvancedGradientPanel.AdvancedGradientDescription;
        AGAliasTextBox.Enabled                    = true;
        AGAliasTextBox.Text                       = nAdvancedGradientPanel.Alias;
      }
      else
      {
        AGAliasTextBox.Enabled    = false;
        AGAliasTextBox.Text       = string.Empty;
      }

      SetActivePreviewPanel(nAdvancedGradientSelector1.SelectedPanel);
      UpdateAGButtons();
    }

    /// <summary>
    /// Delete removes the same index from both the panels and CustomAdvancedGradients. This relies
    /// on the two lists lining up, which holds because UpdateAGButtons enables Delete only while
    /// the custom list is shown.
    /// </summary>
    private void AGManagerToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
			if (e.Button == AGZoomInToolBarButton)	
			{ 			
				nScollableImageSelector2.ZoomIn();
			}

			if (e.Button == AGZoomOutToolBarButton) 	
			{ 
				nScollableImageSelector2.ZoomOut();
			}

			if (e.Button == AGDeleteToolBarButton) 
			{ 
        int currentSelectedIndex = nAdvancedGradientSelector1.SelectedPanelIndex;
        if( currentSelectedIndex != -1 )
        {
          nAdvancedGradientSelector1.DeletePanel( currentSelectedIndex );
          nAdvancedGradientSelector1.CustomAdvancedGradients.RemoveAt( currentSelectedIndex );
        }
			}

      if (e.Button == AGAddToCustomToolBarButton)
      {
        NAdvancedGradientPanel oldAdvancedGradientPanel;
        // On a predefined scheme the selected gradient is copied into the custom collection only;
        // the visible panels belong to that scheme, so the copy is not added to them.
        if (PredefinedAGComboBox.SelectedIndex != 0)
        {
          oldAdvancedGradientPanel = (NAdvancedGradientPanel) nAdvancedGradientSelector1.SelectedPanel;
          if (oldAdvancedGradientPanel != null)
          {
            NAdvancedGradientPanel newAdvancedGradientPanel;
            newAdvancedGradientPanel                  = new NAdvancedGradientPanel( nAdvancedGradientSelector1, 
                                                                                    4, 
                                                                                    oldAdvancedGradientPanel.AdvancedGradientDescription);
            newAdvancedGradientPanel.StoreInGallery   = true;
            nAdvancedGradientSelector1.CustomAdvancedGradients.Add(newAdvancedGradientPanel);
          }
        }
        else
        { 
          // On the custom list a blank gradient is added to both lists, laid out, selected as the
          // last panel and previewed.
          NAdvancedGradientPanel newAdvancedGradientPanel;
          newAdvancedGradientPanel = new NAdvancedGradientPanel(  nAdvancedGradientSelector1, 
                                                                  4, 
                                                                  new GLAdvancedGradientDescription(null));
          newAdvancedGradientPanel.StoreInGallery   = true;                                                       
          nAdvancedGradientSelector1.CustomAdvancedGradients.Add(newAdvancedGradientPanel);
          
          nAdvancedGradientSelector1.Panels.Add(newAdvancedGradientPanel);
          nAdvancedGradientSelector1.RearrangePanels();
          nAdvancedGradientSelector1.SelectedPanelIndex = nAdvancedGradientSelector1.Panels.Count - 1;
          nAdvancedGradientSelector1_SelectedItemChanged(null, null);
          nAdvancedGradientSelector1.SmartInvalidate();
        }
      }

      if (e.Button == AGEditToolBarButton)
      {
        NAdvancedGradientEditor nAdvancedGradientEditor = new NAdvancedGradientEditor();
        NAdvancedGradientPanel nAdvancedGradientPanel   = (NAdvancedGradientPanel) nAdvancedGradientSelector1.SelectedPanel;
        // The editor gets a clone, so Cancel leaves the panel's description unchanged; on OK the
        // edited description, alias and gallery flag replace the panel's. ClearBitmap is called
        // before the repaint so that the panel is redrawn from the new description.
        nAdvancedGradientEditor.AdvancedGradientDescription = (GLAdvancedGradientDescription) nAdvancedGradientPanel.AdvancedGradientDescription.Clone();
        nAdvancedGradientEditor.StartPosition = FormStartPosition.CenterParent;
        nAdvancedGradientEditor.Alias = nAdvancedGradientPanel.Alias;
        nAdvancedGradientEditor.StoreInGallery = nAdvancedGradientPanel.StoreInGallery;
        if (nAdvancedGradientEditor.ShowDialog() == DialogResult.OK)
        {
          nAdvancedGradientPanel.AdvancedGradientDescription = nAdvancedGradientEditor.AdvancedGradientDescription;
          nAdvancedGradientPanel.Alias = nAdvancedGradientEditor.Alias;
          nAdvancedGradientPanel.StoreInGallery = nAdvancedGradientEditor.StoreInGallery;
          nAdvancedGradientPanel.ClearBitmap();
          AGAliasTextBox.Text = nAdvancedGradientEditor.Alias;
          nAdvancedGradientSelector1_SelectedItemChanged(null, null);
          nAdvancedGradientSelector1.SmartInvalidate();
        }
      }
      UpdateAGButtons();
    }

    /// <summary>
    /// The fill is brought up to date first and the state re-read from it, so the dialog starts
    /// from what is on screen. The dialog edits a copy; only on OK is a copy of its result kept and
    /// applied to the fill, and Cancel discards it.
    /// </summary>
    private void AdvancedButton_Click(object sender, System.EventArgs e)
    {
      NAdvancedFillEffectPropsForm nAdvancedFillEffectPropsForm = new NAdvancedFillEffectPropsForm();
      // update the current fillEffect because the ok button will take the new property in the typeDependentStateCopy
      UpdateFillEffectProperties();
      m_FillEffectTypeDependentState.InitFromFillEffect( m_FillEffect );
      nAdvancedFillEffectPropsForm.m_FETypeDependentState = m_FillEffectTypeDependentState.Copy();
      nAdvancedFillEffectPropsForm.StartPosition = FormStartPosition.CenterParent;
      
      if (nAdvancedFillEffectPropsForm.ShowDialog() == DialogResult.OK)
      {
        m_FillEffectTypeDependentState = nAdvancedFillEffectPropsForm.m_FETypeDependentState.Copy();
        m_FillEffectTypeDependentState.ApplyToFillEffect( m_FillEffect );
      }
    }

    /// <summary>
    /// Changes go straight to the selected advanced gradient panel's alias; with no selection they
    /// are ignored.
    /// </summary>
    private void AGAliasTextBox_TextChanged(object sender, System.EventArgs e)
    {
      NAdvancedGradientPanel nAdvancedGradientPanel   = (NAdvancedGradientPanel) nAdvancedGradientSelector1.SelectedPanel;
      if (nAdvancedGradientPanel != null)
      {
        nAdvancedGradientPanel.Alias = AGAliasTextBox.Text;
      }
    }
  }
}
