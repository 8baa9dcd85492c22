/*
 * Wizard page that lets the user pick the chart background frame from a list of eleven styles and,
 * for the image styles, a frame color. Each list selection or color choice is written straight to
 * the chart's Background.Frame through UpdateChartFromPage, which needs SetChartControl to have
 * been called first. The chart is repainted only in preview mode. Nothing is read back from the
 * chart, so the page keeps its own selection and color.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
  [ClassInterface( ClassInterfaceType.AutoDual )]
  internal class NPageBorders : System.Windows.Forms.UserControl, INWizardPage
  {
    private System.Windows.Forms.ListBox m_BordersList;
    private System.Windows.Forms.Button m_FrameColorBtn;
    private System.Windows.Forms.ColorDialog m_ColorDialog;

    /// <summary>
    /// Set while the constructor picks the initial item, so the selection handler skips the chart
    /// update.
    /// </summary>
    private bool m_bIgnoreUpdate;
    private ChartControlBase m_ChartCtrl;
    private bool m_bPreview;
    /// <summary>
    /// Used only by the image frame styles, indices 6 to 10; starts white.
    /// </summary>
    private Color m_FrameColor;

    private System.ComponentModel.Container components = null;

    public NPageBorders()
    {
      InitializeComponent();

      // The flag is raised because m_ChartCtrl is still null here; the handler still runs its
      // button logic, and index 2 (Sunken) being below 6 leaves Frame Color disabled.
      m_bIgnoreUpdate = true;
      m_BordersList.SelectedIndex = 2;
      m_FrameColor = Color.White;
      m_bIgnoreUpdate = false;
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
      m_BordersList = new System.Windows.Forms.ListBox();
      m_FrameColorBtn = new System.Windows.Forms.Button();
      m_ColorDialog = new System.Windows.Forms.ColorDialog();
      this.SuspendLayout();
      // 
      // m_BordersList
      // 
      m_BordersList.Items.AddRange(new object[] {
                                                  "None",
                                                  "Single Fixed",
                                                  "Sunken",
                                                  "Raised",
                                                  "Sunken-Raised",
                                                  "Raised-Sunken",
                                                  "Common (image)",
                                                  "Embed (image)",
                                                  "Emboss (image)",
                                                  "Colonial (image)",
                                                  "OneBarGradient (image)"});
      m_BordersList.Location = new System.Drawing.Point(7, 7);
      m_BordersList.Name = "m_BordersList";
      m_BordersList.Size = new System.Drawing.Size(192, 238);
      m_BordersList.TabIndex = 0;
      m_BordersList.SelectedIndexChanged += new System.EventHandler(this.BordersList_SelectedIndexChanged);
      // 
      // m_FrameColorBtn
      // 
      m_FrameColorBtn.Location = new System.Drawing.Point(205, 8);
      m_FrameColorBtn.Name = "m_FrameColorBtn";
      m_FrameColorBtn.Size = new System.Drawing.Size(107, 26);
      m_FrameColorBtn.TabIndex = 1;
      m_FrameColorBtn.Text = "Frame Color...";
      m_FrameColorBtn.Click += new System.EventHandler(this.FrameColorBtn_Click);
      // 
      // NPageBorders
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  m_FrameColorBtn,
                                                                  m_BordersList});
      this.Name = "NPageBorders";
      this.Size = new System.Drawing.Size(324, 307);
      this.ResumeLayout(false);
    }
    #endregion

    #region INWizardPage

    public void SetChartControl(ChartControlBase chart, bool bPreview)
    {
      m_ChartCtrl = chart;
      m_bPreview = bPreview;
    }

    public void UpdateChartFromPage()
    {
      BackgroundFrame backFrame = m_ChartCtrl.Background.Frame;

      // List indices map in order to the items added in InitializeComponent: 0 to 5 pick a
      // predefined frame style, and 6 to 10 switch to an image frame and apply m_FrameColor. For
      // example, index 8 sets an Emboss image frame painted with the chosen color.
      switch(m_BordersList.SelectedIndex)
      {
        case 0: // None
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.None);
          break;
        case 1:
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.SingleFixed);
          break;
        case 2:
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.Sunken);
          break;
        case 3:
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.Raised);
          break;
        case 4:
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.SunkenRaised);
          break;
        case 5:
          backFrame.SetPredefinedFrameStyle(PredefinedFrameStyle.RaisedSunken);
          break;
        case 6: // Common (image)
          backFrame.FrameType = BackgroundFrameType.Image;
          backFrame.ImageFrameType = ImageFrameType.Common;
          backFrame.FrameColor = m_FrameColor;
          break;
        case 7: // Embed (image)
          backFrame.FrameType = BackgroundFrameType.Image;
          backFrame.ImageFrameType = ImageFrameType.Embed;
          backFrame.FrameColor = m_FrameColor;
          break;
        case 8: // Emboss (image)
          backFrame.FrameType = BackgroundFrameType.Image;
          backFrame.ImageFrameType = ImageFrameType.Emboss;
          backFrame.FrameColor = m_FrameColor;
          break;
        case 9: // Colonial (image)
          backFrame.FrameType = BackgroundFrameType.Image;
          backFrame.ImageFrameType = ImageFrameType.Colonial;
          backFrame.FrameColor = m_FrameColor;
          break;
        case 10: // OneBarGradient (image)
          backFrame.FrameType = BackgroundFrameType.Image;
          backFrame.ImageFrameType = ImageFrameType.OneBarGradient;
          backFrame.FrameColor = m_FrameColor;
          break;
        default:
          Debug.Assert(false);
          break;
      }

      if (m_bPreview)
        m_ChartCtrl.Refresh();
    }

    /// <summary>
    /// Reads nothing from the chart, so on a page switch the list keeps its last selection.
    /// </summary>
    public void UpdatePageFromChart()
    {
      // Invoked when user switch a page.
    }


    #endregion

    #region Windows event handlers

    private void BordersList_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The color button only matters for image frames, which start at index 6.
      if (m_BordersList.SelectedIndex < 6)
      {
        m_FrameColorBtn.Enabled = false;
      }
      else
      {
        m_FrameColorBtn.Enabled = true;
      }

      if (m_bIgnoreUpdate)
        return;

      UpdateChartFromPage();
    }

    private void FrameColorBtn_Click(object sender, EventArgs e)
    {
      // Seeded with the current color so the dialog opens on it; whatever Color the dialog holds
      // afterwards is stored and applied at once.
      m_ColorDialog.Color = m_FrameColor;
      m_ColorDialog.ShowDialog();
      m_FrameColor = m_ColorDialog.Color;

      UpdateChartFromPage();
    }

    #endregion
  }
}
