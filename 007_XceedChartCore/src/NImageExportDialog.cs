/*
 * Gathers a chart's export settings (output size, pixel depth, image format, JPEG quality,
 * grayscale) and hands them to an ImageExport object, which copies the chart to the clipboard or
 * saves it to a file. On load the dialog fills the size boxes from the chart's render surface and
 * picks default selections. Each export click reads the controls again through the Get helpers,
 * which map combo box indices to framework pixel and image formats. The two combo item lists must
 * stay in the same order as the switch cases in those helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Xceed.Chart.Core
{
  [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
  internal class NImageExportDialog : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox BitsPerPixelComboBox;
    private System.Windows.Forms.CheckBox UseControlDimensionsCheckBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown WidthUpDown;
    private System.Windows.Forms.NumericUpDown HeightUpDown;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button CopyToClipboardButton;
    private System.Windows.Forms.ComboBox ImageFormatComboBox;
    private System.Windows.Forms.CheckBox RenderGrayScaleCheckBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button SaveToFileButton;

    private System.Windows.Forms.NumericUpDown QualityNumericUpDown;

    /// <summary>
    /// Supplies the render surface size, used both for the initial values and whenever the
    /// control-dimensions box is checked.
    /// </summary>
    private ChartControlBase m_BaseControl;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Does the actual rendering and output; the dialog only collects the arguments.
    /// </summary>
    private ImageExport m_ImageExport;

    #region Constructor
    /// <summary>
    /// Both arguments are only stored here. They are first read when Load fires, so the size shown
    /// is the chart size at that moment.
    /// </summary>
    public NImageExportDialog( ImageExport imageExport, ChartControlBase baseControl )
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      m_BaseControl = baseControl;
      m_ImageExport = imageExport;

    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NImageExportDialog));
      this.CloseButton = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.BitsPerPixelComboBox = new System.Windows.Forms.ComboBox();
      this.UseControlDimensionsCheckBox = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.WidthUpDown = new System.Windows.Forms.NumericUpDown();
      this.HeightUpDown = new System.Windows.Forms.NumericUpDown();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.QualityNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.RenderGrayScaleCheckBox = new System.Windows.Forms.CheckBox();
      this.ImageFormatComboBox = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.CopyToClipboardButton = new System.Windows.Forms.Button();
      this.SaveToFileButton = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.QualityNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // CloseButton
      // 
      this.CloseButton.Location = new System.Drawing.Point(221, 262);
      this.CloseButton.Name = "CloseButton";
      this.CloseButton.TabIndex = 0;
      this.CloseButton.Text = "Close";
      this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(7, 21);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(77, 17);
      this.label1.TabIndex = 1;
      this.label1.Text = "Bits per pixel:";
      // 
      // BitsPerPixelComboBox
      // 
      this.BitsPerPixelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.BitsPerPixelComboBox.Items.AddRange(new object[] {
                                                              "16 bpp",
                                                              "24 bpp",
                                                              "32 bpp"});
      this.BitsPerPixelComboBox.Location = new System.Drawing.Point(87, 17);
      this.BitsPerPixelComboBox.Name = "BitsPerPixelComboBox";
      this.BitsPerPixelComboBox.Size = new System.Drawing.Size(96, 21);
      this.BitsPerPixelComboBox.TabIndex = 2;
      // 
      // UseControlDimensionsCheckBox
      // 
      this.UseControlDimensionsCheckBox.Location = new System.Drawing.Point(7, 17);
      this.UseControlDimensionsCheckBox.Name = "UseControlDimensionsCheckBox";
      this.UseControlDimensionsCheckBox.Size = new System.Drawing.Size(141, 19);
      this.UseControlDimensionsCheckBox.TabIndex = 3;
      this.UseControlDimensionsCheckBox.Text = "Use control dimensions";
      this.UseControlDimensionsCheckBox.CheckedChanged += new System.EventHandler(this.UseControlDimensionsCheckBox_CheckedChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(164, 19);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(52, 17);
      this.label2.TabIndex = 4;
      this.label2.Text = "Width:";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(164, 46);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(52, 17);
      this.label3.TabIndex = 5;
      this.label3.Text = "Height:";
      // 
      // WidthUpDown
      // 
      this.WidthUpDown.Location = new System.Drawing.Point(226, 16);
      this.WidthUpDown.Maximum = new System.Decimal(new int[] {
                                                                10000,
                                                                0,
                                                                0,
                                                                0});
      this.WidthUpDown.Name = "WidthUpDown";
      this.WidthUpDown.Size = new System.Drawing.Size(59, 20);
      this.WidthUpDown.TabIndex = 6;
      // 
      // HeightUpDown
      // 
      this.HeightUpDown.Location = new System.Drawing.Point(226, 43);
      this.HeightUpDown.Maximum = new System.Decimal(new int[] {
                                                                 10000,
                                                                 0,
                                                                 0,
                                                                 0});
      this.HeightUpDown.Name = "HeightUpDown";
      this.HeightUpDown.Size = new System.Drawing.Size(59, 20);
      this.HeightUpDown.TabIndex = 7;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.UseControlDimensionsCheckBox);
      this.groupBox1.Controls.Add(this.WidthUpDown);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.HeightUpDown);
      this.groupBox1.Location = new System.Drawing.Point(4, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(292, 71);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Size";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.QualityNumericUpDown);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.RenderGrayScaleCheckBox);
      this.groupBox2.Controls.Add(this.ImageFormatComboBox);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Controls.Add(this.BitsPerPixelComboBox);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Location = new System.Drawing.Point(4, 75);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(292, 121);
      this.groupBox2.TabIndex = 9;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Options";
      // 
      // QualityNumericUpDown
      // 
      this.QualityNumericUpDown.Location = new System.Drawing.Point(87, 69);
      this.QualityNumericUpDown.Name = "QualityNumericUpDown";
      this.QualityNumericUpDown.Size = new System.Drawing.Size(61, 20);
      this.QualityNumericUpDown.TabIndex = 7;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(7, 72);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(84, 17);
      this.label5.TabIndex = 6;
      this.label5.Text = "Quality (JPEG):";
      // 
      // RenderGrayScaleCheckBox
      // 
      this.RenderGrayScaleCheckBox.Location = new System.Drawing.Point(87, 95);
      this.RenderGrayScaleCheckBox.Name = "RenderGrayScaleCheckBox";
      this.RenderGrayScaleCheckBox.Size = new System.Drawing.Size(120, 19);
      this.RenderGrayScaleCheckBox.TabIndex = 5;
      this.RenderGrayScaleCheckBox.Text = "Render grayscale";
      // 
      // ImageFormatComboBox
      // 
      this.ImageFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ImageFormatComboBox.Items.AddRange(new object[] {
                                                             "BMP - Windows Bitmap",
                                                             "EMF - Enhanced Windows metafile",
                                                             "Exif - Exchangeable Image File",
                                                             "GIF - Graphics Interchange Forma",
                                                             "ICO - Windows icon image format",
                                                             "JPEG - Joint Photographic Experts Group",
                                                             "PNG - Portable Network Graphics",
                                                             "TIFF - Tag Image File Format",
                                                             "WMF - Windows metafile"});
      this.ImageFormatComboBox.Location = new System.Drawing.Point(87, 42);
      this.ImageFormatComboBox.Name = "ImageFormatComboBox";
      this.ImageFormatComboBox.Size = new System.Drawing.Size(197, 21);
      this.ImageFormatComboBox.TabIndex = 4;
      this.ImageFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.ImageFormatComboBox_SelectedIndexChanged);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(7, 46);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(77, 17);
      this.label4.TabIndex = 3;
      this.label4.Text = "Image format:";
      // 
      // CopyToClipboardButton
      // 
      this.CopyToClipboardButton.Location = new System.Drawing.Point(4, 204);
      this.CopyToClipboardButton.Name = "CopyToClipboardButton";
      this.CopyToClipboardButton.Size = new System.Drawing.Size(292, 23);
      this.CopyToClipboardButton.TabIndex = 10;
      this.CopyToClipboardButton.Text = "Copy to clipboard";
      this.CopyToClipboardButton.Click += new System.EventHandler(this.CopyToClipboardButton_Click);
      // 
      // SaveToFileButton
      // 
      this.SaveToFileButton.Location = new System.Drawing.Point(4, 233);
      this.SaveToFileButton.Name = "SaveToFileButton";
      this.SaveToFileButton.Size = new System.Drawing.Size(292, 23);
      this.SaveToFileButton.TabIndex = 11;
      this.SaveToFileButton.Text = "Save to File...";
      this.SaveToFileButton.Click += new System.EventHandler(this.SaveToFileButton_Click);
      // 
      // NImageExportDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(303, 288);
      this.Controls.Add(this.CloseButton);
      this.Controls.Add(this.CopyToClipboardButton);
      this.Controls.Add(this.SaveToFileButton);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NImageExportDialog";
      this.Text = "Chart Image Export";
      this.Load += new System.EventHandler(this.NImageExportDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.QualityNumericUpDown)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Returns the live surface size when the box is checked; otherwise it truncates the two boxes
    /// to int. Their range is 0 to 10000, so a zero width or height passes through unchanged.
    /// </summary>
    private Size GetImageDimensions()
    {
      if( UseControlDimensionsCheckBox.Checked )
      {
        return m_BaseControl.ChartControlScene.RenderSurface.SurfaceDimensions;
      }
      else
      {
        return new Size( (int)WidthUpDown.Value, (int)HeightUpDown.Value );
      }
    }

    private void NImageExportDialog_Load(object sender, System.EventArgs e)
    {
      UseControlDimensionsCheckBox.Checked = true;
      
      Size currentControlSize = m_BaseControl.ChartControlScene.RenderSurface.SurfaceDimensions;
      // NumericUpDown throws ArgumentOutOfRangeException for values outside 0..10000, so a surface
      // larger than that fails here.
      WidthUpDown.Value = currentControlSize.Width;
      HeightUpDown.Value = currentControlSize.Height;

      // Setting Checked raises CheckedChanged only on an actual change, so the handler is called
      // directly to disable the size boxes in every case.
      UseControlDimensionsCheckBox_CheckedChanged( null, null );

      // Defaults are quality 100, 32 bpp and BMP. Selecting index 0 raises SelectedIndexChanged,
      // which disables the quality box because BMP is not JPEG.
      QualityNumericUpDown.Value = 100;
      BitsPerPixelComboBox.SelectedIndex = 2;
      ImageFormatComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Maps the combo index to a PixelFormat. For example, "32 bpp" at index 2 gives
    /// Format32bppArgb. With no selection (-1) the result falls back to 24 bpp.
    /// </summary>
    private PixelFormat GetPixelFormat()
    {
      PixelFormat pFormat = PixelFormat.Format24bppRgb;
      
      switch( BitsPerPixelComboBox.SelectedIndex )
      {
          case 0:
            pFormat = PixelFormat.Format16bppRgb565;
            break;
          case 1:
            pFormat = PixelFormat.Format24bppRgb;
            break;
          case 2:
            pFormat = PixelFormat.Format32bppArgb;
            break;
      }

      return pFormat;
    }

    /// <summary>
    /// Builds the SaveFileDialog filter as the selected format's pair followed by All Files. For
    /// example, index 5 gives "JPEG Files (*.jpg)|*.jpg|All Files (*.*)|*.*". With no selection
    /// only the All Files pair remains.
    /// </summary>
    private string GetFilterFormat()
    {
      string filterFormat = string.Empty;

      switch( ImageFormatComboBox.SelectedIndex )
      {
        case 0:
          filterFormat = "Bitmap Files (*.bmp)|*.bmp|";
          break;
        case 1:
          filterFormat = "EMF Files (*.emf)|*.emf|";
          break;
        case 2:
          filterFormat = "Exif Files (*.exif)|*.exif|";
          break;
        case 3:
          filterFormat = "Gif Files (.gif)|*.gif|";
          break;
        case 4:
          filterFormat = "Icon Files (*.ico)|*.ico|";
          break;
        case 5:
          filterFormat = "JPEG Files (*.jpg)|*.jpg|";
          break;
        case 6:
          filterFormat = "PNG Files (.png)|*.png|";
          break;
        case 7:
          filterFormat = "Tiff Files (*.tif)|*.tif|";
          break;
        case 8:
          filterFormat = "Windows Metafiles (*.wmf)|*.wmf|";
          break;
      }

      filterFormat += "All Files (*.*)|*.*";

      return filterFormat;
    }

    /// <summary>
    /// With no selection the switch matches nothing and Bmp is returned.
    /// </summary>
    private ImageFormat GetImageFormat()
    {
      ImageFormat imageFormat = ImageFormat.Bmp;

      switch( ImageFormatComboBox.SelectedIndex )
      {
        case 0:
          imageFormat = ImageFormat.Bmp;
          break;
        case 1:
          imageFormat = ImageFormat.Emf;
          break;
        case 2:
          imageFormat = ImageFormat.Exif;
          break;
        case 3:
          imageFormat = ImageFormat.Gif;
          break;
        case 4:
          imageFormat = ImageFormat.Icon;
          break;
        case 5:
          imageFormat = ImageFormat.Jpeg;
          break;
        case 6:
          imageFormat = ImageFormat.Png;
          break;
        case 7:
          imageFormat = ImageFormat.Tiff;
          break;
        case 8:
          imageFormat = ImageFormat.Wmf;
          break;
      }

      return imageFormat;
    }

    private void CloseButton_Click(object sender, System.EventArgs e)
    {
      Close();    
    }

    /// <summary>
    /// The size boxes are editable only when the chart's own dimensions are not used.
    /// </summary>
    private void UseControlDimensionsCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      bool enabled = !UseControlDimensionsCheckBox.Checked ;

      WidthUpDown.Enabled = enabled;
      HeightUpDown.Enabled= enabled; 
    }

    /// <summary>
    /// Settings are read at click time. Any exception from the exporter is shown as a message and
    /// the dialog stays open.
    /// </summary>
    private void CopyToClipboardButton_Click(object sender, System.EventArgs e)
    {
      try
      {
        m_ImageExport.CopyToClipboard( GetImageDimensions(), GetPixelFormat(), RenderGrayScaleCheckBox.Checked );
      }
      catch( Exception exc )
      {
        MessageBox.Show( exc.Message );
      }
    }

    /// <summary>
    /// Cancelling the file dialog returns before any export. Quality is passed for every format,
    /// even though the box is enabled only for JPEG.
    /// </summary>
    private void SaveToFileButton_Click(object sender, System.EventArgs e)
    {
      SaveFileDialog saveDialog = new SaveFileDialog();

      saveDialog.Filter = GetFilterFormat();

      if( saveDialog.ShowDialog() != DialogResult.OK )
        return;

      try
      {
        m_ImageExport.SaveToImageFile( saveDialog.FileName, GetImageDimensions(), GetPixelFormat(), GetImageFormat(), (int)QualityNumericUpDown.Value, RenderGrayScaleCheckBox.Checked );
      }
      catch(Exception exc)
      {
        MessageBox.Show( exc.Message );
      }
    }

    private void ImageFormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // ImageFormat.Equals compares the format GUIDs, so this is true only for index 5.
      bool enabled = GetImageFormat().Equals( ImageFormat.Jpeg ) ;

      QualityNumericUpDown.Enabled = enabled;
    }

  }
}
