/*
 * Wizard page for the chart's header and footer labels. Two NLabelWizardOptions entries hold the
 * settings, index 0 for the header and 1 for the footer to match the title combo, and the shared
 * controls edit whichever entry that combo selects. Every edit writes into that entry and then
 * rebuilds the chart's labels from both entries through UpdateChartFromPage, so SetChartControl
 * must be called before any edit. UpdatePageFromChart resets both entries to defaults rather than
 * reading the chart.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
  [ClassInterface( ClassInterfaceType.AutoDual )]
  internal class NPageLabels : System.Windows.Forms.UserControl, INWizardPage
  {
    private ChartControlBase m_ChartCtrl;
    private bool m_bPreview;
    /// <summary>
    /// Set while code fills the controls, so their change handlers neither write back into the
    /// options nor rebuild the chart.
    /// </summary>
    private bool m_bIgnoreUpdate;

    private System.Collections.ArrayList m_LabelsOptions;

    private System.Windows.Forms.ComboBox m_TitleCombo;
    private System.Windows.Forms.Label m_Label1;
    private System.Windows.Forms.Label m_Label2;
    private System.Windows.Forms.Label m_Label3;
    private System.Windows.Forms.Label m_Label4;
    private System.Windows.Forms.GroupBox m_GroupBox1;
    private System.Windows.Forms.Button m_BtnFont;
    private System.Windows.Forms.ComboBox m_BackplaneCombo;
    private System.Windows.Forms.ComboBox m_HorzPosCombo;
    private System.Windows.Forms.FontDialog m_FontDialog;
    private System.Windows.Forms.TextBox m_LabelText;
    private System.Windows.Forms.ColorDialog m_ColorDialog;
    private System.Windows.Forms.Button m_BtnBackColor;
    private System.ComponentModel.Container components = null;

    public NPageLabels()
    {
      InitializeComponent();

      m_LabelsOptions = new ArrayList();
      m_LabelsOptions.Add(new NLabelWizardOptions());
      m_LabelsOptions.Add(new NLabelWizardOptions());
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      m_TitleCombo = new System.Windows.Forms.ComboBox();
      m_Label1 = new System.Windows.Forms.Label();
      m_BtnFont = new System.Windows.Forms.Button();
      m_LabelText = new System.Windows.Forms.TextBox();
      m_BackplaneCombo = new System.Windows.Forms.ComboBox();
      m_GroupBox1 = new System.Windows.Forms.GroupBox();
      m_BtnBackColor = new System.Windows.Forms.Button();
      m_Label4 = new System.Windows.Forms.Label();
      m_HorzPosCombo = new System.Windows.Forms.ComboBox();
      m_Label3 = new System.Windows.Forms.Label();
      m_Label2 = new System.Windows.Forms.Label();
      m_FontDialog = new System.Windows.Forms.FontDialog();
      m_ColorDialog = new System.Windows.Forms.ColorDialog();
      m_GroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_TitleCombo
      // 
      m_TitleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      m_TitleCombo.Items.AddRange(new object[] {
                                                 "Header",
                                                 "Footer"} );
      m_TitleCombo.Location = new System.Drawing.Point(6, 22);
      m_TitleCombo.Name = "m_TitleCombo";
      m_TitleCombo.Size = new System.Drawing.Size(135, 21);
      m_TitleCombo.TabIndex = 1;
      m_TitleCombo.SelectedIndexChanged += new System.EventHandler(this.TitleCombo_SelectedIndexChanged);
      // 
      // m_Label1
      // 
      m_Label1.Location = new System.Drawing.Point(5, 5);
      m_Label1.Name = "m_Label1";
      m_Label1.Size = new System.Drawing.Size(50, 15);
      m_Label1.TabIndex = 0;
      m_Label1.Text = "Label:";
      // 
      // m_BtnFont
      // 
      m_BtnFont.Location = new System.Drawing.Point(208, 31);
      m_BtnFont.Name = "m_BtnFont";
      m_BtnFont.Size = new System.Drawing.Size(113, 22);
      m_BtnFont.TabIndex = 2;
      m_BtnFont.Text = "Font...";
      m_BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
      // 
      // m_LabelText
      // 
      m_LabelText.Location = new System.Drawing.Point(7, 32);
      m_LabelText.Name = "m_LabelText";
      m_LabelText.Size = new System.Drawing.Size(190, 20);
      m_LabelText.TabIndex = 1;
      m_LabelText.Text = "";
      m_LabelText.TextChanged += new System.EventHandler(this.LabelText_TextChanged);
      // 
      // m_BackplaneCombo
      // 
      m_BackplaneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      m_BackplaneCombo.Items.AddRange(new object[] {
                                                     "None",
                                                     "Rectangle",
                                                     "Ellipse",
                                                     "Cut-edge rectangle",
                                                     "Smooth-edge rectangle"} );
      m_BackplaneCombo.Location = new System.Drawing.Point(8, 87);
      m_BackplaneCombo.Name = "m_BackplaneCombo";
      m_BackplaneCombo.Size = new System.Drawing.Size(189, 21);
      m_BackplaneCombo.TabIndex = 4;
      m_BackplaneCombo.SelectedIndexChanged += new System.EventHandler(this.BackplaneCombo_SelectedIndexChanged);
      // 
      // m_GroupBox1
      // 
      m_GroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                         m_BtnBackColor,
                                                                         m_Label4,
                                                                         m_HorzPosCombo,
                                                                         m_Label3,
                                                                         m_Label2,
                                                                         m_BackplaneCombo,
                                                                         m_LabelText,
                                                                         m_BtnFont} );
      m_GroupBox1.Location = new System.Drawing.Point(5, 45);
      m_GroupBox1.Name = "m_GroupBox1";
      m_GroupBox1.Size = new System.Drawing.Size(330, 260);
      m_GroupBox1.TabIndex = 2;
      m_GroupBox1.TabStop = false;
      // 
      // m_BtnBackColor
      // 
      m_BtnBackColor.Location = new System.Drawing.Point(208, 87);
      m_BtnBackColor.Name = "m_BtnBackColor";
      m_BtnBackColor.Size = new System.Drawing.Size(113, 22);
      m_BtnBackColor.TabIndex = 5;
      m_BtnBackColor.Text = "Backplane Color...";
      m_BtnBackColor.Click += new System.EventHandler(this.BtnBackColor_Click);
      // 
      // m_Label4
      // 
      m_Label4.Location = new System.Drawing.Point(8, 123);
      m_Label4.Name = "m_Label4";
      m_Label4.Size = new System.Drawing.Size(158, 15);
      m_Label4.TabIndex = 6;
      m_Label4.Text = "Horizontal Position:";
      // 
      // m_HorzPosCombo
      // 
      m_HorzPosCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      m_HorzPosCombo.Items.AddRange(new object[] {
                                                   "Center",
                                                   "Left",
                                                   "Right"} );
      m_HorzPosCombo.Location = new System.Drawing.Point(8, 142);
      m_HorzPosCombo.Name = "m_HorzPosCombo";
      m_HorzPosCombo.Size = new System.Drawing.Size(189, 21);
      m_HorzPosCombo.TabIndex = 7;
      m_HorzPosCombo.SelectedIndexChanged += new System.EventHandler(this.HorzPosCombo_SelectedIndexChanged);
      // 
      // m_Label3
      // 
      m_Label3.Location = new System.Drawing.Point(8, 69);
      m_Label3.Name = "m_Label3";
      m_Label3.Size = new System.Drawing.Size(167, 15);
      m_Label3.TabIndex = 3;
      m_Label3.Text = "Backplane Style:";
      // 
      // m_Label2
      // 
      m_Label2.Location = new System.Drawing.Point(8, 13);
      m_Label2.Name = "m_Label2";
      m_Label2.Size = new System.Drawing.Size(162, 14);
      m_Label2.TabIndex = 0;
      m_Label2.Text = "Label Text:";
      // 
      // NPageLabels
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  m_GroupBox1,
                                                                  m_Label1,
                                                                  m_TitleCombo});
      this.Name = "NPageLabels";
      this.Size = new System.Drawing.Size(366, 335);
      m_GroupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private void ApplyLabelOptions(NLabelWizardOptions opt, ChartLabel lab)
    {
      // Font, text color and backplane color are applied even when the backplane is hidden.
      lab.TextProps.Font = opt.m_Font;
      lab.TextProps.Color = opt.m_Color;

      lab.TextProps.Backplane.FillEffect.Color = opt.m_BackplaneColor;

      // Indices follow the backplane combo's items; Rectangle (1) sets no style and so keeps
      // whatever style the new label already has.
      switch (opt.m_nBackplaneStyleIndex)
      {
        case 0: // None
          lab.TextProps.Backplane.Visible = false;
          break;
        case 1: // Rectangle
          break;
        case 2: // Ellipse
          lab.TextProps.Backplane.Style = BackplaneStyle.Ellipse;
          break;
        case 3: // Cut-edge Rectangle
          lab.TextProps.Backplane.Style = BackplaneStyle.CutEdgeRectangle;
          break;
        case 4: // Smoothe-edge Rectangle
          lab.TextProps.Backplane.Style = BackplaneStyle.SmoothEdgeRectangle;
          break;
        default:
          Debug.Assert(false);
          break;
        }

      // Center (0) likewise leaves margin and alignment as the new label has them; Left and Right
      // each set both a margin and an alignment.
      switch(opt.m_nHorzPositionIndex)
      {
        case 0: // Center
          break;
        case 1: // Left
          lab.HorizontalMargin = 4;
          lab.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
          break;
        case 2: // Right
          lab.HorizontalMargin = 96;
          lab.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Right;
          break;
        default:
          Debug.Assert(false);
          break;
      }
    }


    #region INWizardPage

    public void SetChartControl(ChartControlBase chart, bool bPreview)
    {
      m_ChartCtrl = chart;
      m_bPreview = bPreview;
    }

    public void UpdateChartFromPage()
    {
      // All labels are removed, not only header and footer, and then rebuilt; an entry with empty
      // text adds no label. For example, header text "Sales" with an empty footer leaves the chart
      // with one header label.
      m_ChartCtrl.Labels.Clear();

      ChartLabel lab;

      NLabelWizardOptions header = ((NLabelWizardOptions) m_LabelsOptions[0]);
      NLabelWizardOptions footer = ((NLabelWizardOptions) m_LabelsOptions[1]);

      if (header.m_sLabelText.Length > 0)
      {
        lab = m_ChartCtrl.Labels.AddHeader(header.m_sLabelText);
        ApplyLabelOptions(header, lab);
      }

      if (footer.m_sLabelText.Length > 0)
      {
        lab = m_ChartCtrl.Labels.AddFooter(footer.m_sLabelText);
        ApplyLabelOptions(footer, lab);
      }

      if (m_bPreview)
        m_ChartCtrl.Refresh();

    }

    public void UpdatePageFromChart()
    {
      // Invoked when user switch a page.
      foreach(NLabelWizardOptions opt in m_LabelsOptions)
      {
        // Defaults: no text, Rectangle backplane, centered, Arial 12 black text on a white
        // backplane.
        opt.m_sLabelText = string.Empty;
        opt.m_nBackplaneStyleIndex = 1; // index to (Rectangle)
        opt.m_nHorzPositionIndex = 0; // Center
        opt.m_Font = new Font("Arial", 12);
        opt.m_Color = Color.Black;
        opt.m_BackplaneColor = Color.White;
      }

      m_bIgnoreUpdate = true; // Avoid Chart to be updated.
      m_TitleCombo.SelectedIndex = 0;
      m_bIgnoreUpdate = false;

      // Called directly because setting SelectedIndex raises no event when index 0 was already
      // selected, and the flag above silenced it anyway; this loads the header defaults into the
      // controls and, with both texts empty, clears every label from the chart.
      TitleCombo_SelectedIndexChanged(null, null);
    }

    #endregion

    #region Windows event handlers

    private void TitleCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_bIgnoreUpdate)
        return;

      int index = m_TitleCombo.SelectedIndex;

      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];

      // Filling the controls fires their change handlers, which the flag turns into no-ops; the
      // backplane color has no control and is given to the color dialog only when its button is
      // pressed.
      m_bIgnoreUpdate = true;
      m_LabelText.Text = opt.m_sLabelText;
      m_BackplaneCombo.SelectedIndex = opt.m_nBackplaneStyleIndex;
      m_HorzPosCombo.SelectedIndex = opt.m_nHorzPositionIndex;
      m_FontDialog.Font = opt.m_Font;
      m_FontDialog.Color = opt.m_Color;
      m_bIgnoreUpdate = false;

      UpdateChartFromPage();
    }

    private void LabelText_TextChanged(object sender, EventArgs e)
    {
      if (m_bIgnoreUpdate)
        return;

      int index = m_TitleCombo.SelectedIndex;

      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];
      // Runs on every text change, so each keystroke rebuilds the chart labels.
      opt.m_sLabelText = m_LabelText.Text;

      UpdateChartFromPage();
    }

    private void BackplaneCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_bIgnoreUpdate)
        return;

      int index = m_TitleCombo.SelectedIndex;

      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];
      opt.m_nBackplaneStyleIndex = m_BackplaneCombo.SelectedIndex;

      UpdateChartFromPage();
    }

    private void HorzPosCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_bIgnoreUpdate)
        return;

      int index = m_TitleCombo.SelectedIndex;

      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];
      opt.m_nHorzPositionIndex = m_HorzPosCombo.SelectedIndex;

      UpdateChartFromPage();
    }

    private void BtnFont_Click(object sender, EventArgs e)
    {
      // Unlike the combo handlers, this ignores m_bIgnoreUpdate and needs a title to be selected,
      // which UpdatePageFromChart ensures.
      int index = m_TitleCombo.SelectedIndex;
      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];

      // ShowColor lets the same dialog choose the label text color along with the font; both are
      // stored in the selected entry.
      m_FontDialog.ShowColor = true;
      m_FontDialog.FontMustExist = true;
      m_FontDialog.ShowDialog();

      opt.m_Font = m_FontDialog.Font;
      opt.m_Color = m_FontDialog.Color;

      UpdateChartFromPage();
    }

    private void BtnBackColor_Click(object sender, EventArgs e)
    {
      int index = m_TitleCombo.SelectedIndex;
      NLabelWizardOptions opt = (NLabelWizardOptions) m_LabelsOptions[index];

      // The dialog opens on the entry's current backplane color.
      m_ColorDialog.Color = opt.m_BackplaneColor;

      m_ColorDialog.ShowDialog();

      opt.m_BackplaneColor = m_ColorDialog.Color;

      UpdateChartFromPage();
    }

    #endregion
  }
}
