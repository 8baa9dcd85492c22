using System;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;

namespace DrareDorForecast
{
  public partial class DrareDorForcastChartControl : UserControl
  {
    private double[,] dMatrix;
    private IContainer components;
    private ChartControl chartControl;
    public ChartToolbarControl nChartToolbarControl1;
    private CheckBox checkBox_ArrangeByColumn;
    private CheckBox checkBox_ShowValue;
    private CheckBox checkBox_ShowLegend;
    private GroupBox groupBox_Chart;
    private Button button_Label;
    private Button button_Legend;
    private ToolTip UserDefineControlTp;
    private Chart m_Chart;
    private LineSeries[] m_Line;
    private BarSeries[] m_Bar;
    private AreaSeries[] m_Area;
    private PointSeries[] m_Point;
    private bool m_bDiffChartTitle;
    private bool m_bShowValue;
    private bool m_bShowLegend;
    private int m_nRowSelected;
    private int m_nColSelected;
    private string m_strRowStart;
    private string m_strColStart;
    private bool m_bIsCubicSpline;
    private ArrayList m_dCSColValue;
    private ArrayList m_dCSMatrix;
    private bool m_bIsMarkov;
    private bool m_bIsSCurve;
    private long m_nRows;
    private long m_nCols;
    private double[] m_dRowValue;
    private double[] m_dColValue;
    private double[] m_dCustomLineValue;
    private string m_strCustomaxisName;
    private string m_strCustomLineName;
    private string m_strRowName;
    private string m_strColName;
    private string m_strYaxisName;
    private string m_strChartTitle;
    private string m_strChartType;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (DrareDorForcastChartControl));
      this.chartControl = new ChartControl();
      this.nChartToolbarControl1 = new ChartToolbarControl();
      this.checkBox_ArrangeByColumn = new CheckBox();
      this.checkBox_ShowValue = new CheckBox();
      this.checkBox_ShowLegend = new CheckBox();
      this.groupBox_Chart = new GroupBox();
      this.button_Legend = new Button();
      this.button_Label = new Button();
      this.groupBox_Chart.SuspendLayout();
      this.SuspendLayout();
      this.chartControl.AutoScrollMargin = new Size(0, 0);
      this.chartControl.AutoScrollMinSize = new Size(0, 0);
      this.chartControl.BackColor = SystemColors.ActiveBorder;
      this.chartControl.Background = (Xceed.Chart.Standard.Background) componentResourceManager.GetObject("chartControl.Background");
      this.chartControl.Charts = (ChartCollection) componentResourceManager.GetObject("chartControl.Charts");
      this.chartControl.InteractivityOperations = (Xceed.Chart.Standard.InteractivityOperationsCollection) componentResourceManager.GetObject("chartControl.InteractivityOperations");
      this.chartControl.Labels = (Xceed.Chart.Standard.ChartLabelCollection) componentResourceManager.GetObject("chartControl.Labels");
      this.chartControl.Legends = (LegendCollection) componentResourceManager.GetObject("chartControl.Legends");
      this.chartControl.Location = new Point(5, 53);
      this.chartControl.Margin = new Padding(4, 4, 4, 4);
      this.chartControl.Name = "chartControl";
      this.chartControl.Settings = (Settings) componentResourceManager.GetObject("chartControl.Settings");
      this.chartControl.Size = new Size(728, 338);
      this.chartControl.TabIndex = 0;
      this.chartControl.Watermarks = (Xceed.Chart.Standard.WatermarkCollection) componentResourceManager.GetObject("chartControl.Watermarks");
      this.nChartToolbarControl1.ButtonsConfig = (ChartToolbarButtonsArray) null;
      this.nChartToolbarControl1.ButtonSize = new Size(20, 20);
      this.nChartToolbarControl1.ChartControl = this.chartControl;
      this.nChartToolbarControl1.ChartSizeStep = 5f;
      this.nChartToolbarControl1.Cursor = Cursors.Arrow;
      this.nChartToolbarControl1.DropDownArrows = true;
      this.nChartToolbarControl1.ElevationStep = 10f;
      this.nChartToolbarControl1.Location = new Point(4, 19);
      this.nChartToolbarControl1.Margin = new Padding(4, 4, 4, 4);
      this.nChartToolbarControl1.Name = "nChartToolbarControl1";
      this.nChartToolbarControl1.OffsetStep = 5f;
      this.nChartToolbarControl1.RotationStep = 10f;
      this.nChartToolbarControl1.ShowToolTips = true;
      this.nChartToolbarControl1.Size = new Size(729, 26);
      this.nChartToolbarControl1.TabIndex = 12;
      this.nChartToolbarControl1.ZoomStep = 5f;
      this.checkBox_ArrangeByColumn.AutoSize = true;
      this.checkBox_ArrangeByColumn.Location = new Point(8, 431);
      this.checkBox_ArrangeByColumn.Margin = new Padding(4, 4, 4, 4);
      this.checkBox_ArrangeByColumn.Name = "checkBox_ArrangeByColumn";
      this.checkBox_ArrangeByColumn.Size = new Size(159, 21);
      this.checkBox_ArrangeByColumn.TabIndex = 1;
      this.checkBox_ArrangeByColumn.Text = "Arranged by Column";
      this.checkBox_ArrangeByColumn.UseVisualStyleBackColor = true;
      this.checkBox_ArrangeByColumn.Visible = false;
      this.checkBox_ShowValue.AutoSize = true;
      this.checkBox_ShowValue.Location = new Point(257, 431);
      this.checkBox_ShowValue.Margin = new Padding(4, 4, 4, 4);
      this.checkBox_ShowValue.Name = "checkBox_ShowValue";
      this.checkBox_ShowValue.Size = new Size(104, 21);
      this.checkBox_ShowValue.TabIndex = 2;
      this.checkBox_ShowValue.Text = "Show Value";
      this.checkBox_ShowValue.UseVisualStyleBackColor = true;
      this.checkBox_ShowValue.Visible = false;
      this.checkBox_ShowLegend.AutoSize = true;
      this.checkBox_ShowLegend.Location = new Point(456, 431);
      this.checkBox_ShowLegend.Margin = new Padding(4, 4, 4, 4);
      this.checkBox_ShowLegend.Name = "checkBox_ShowLegend";
      this.checkBox_ShowLegend.Size = new Size(116, 21);
      this.checkBox_ShowLegend.TabIndex = 3;
      this.checkBox_ShowLegend.Text = "Show Legend";
      this.checkBox_ShowLegend.UseVisualStyleBackColor = true;
      this.checkBox_ShowLegend.Visible = false;
      this.groupBox_Chart.Controls.Add((Control) this.button_Legend);
      this.groupBox_Chart.Controls.Add((Control) this.button_Label);
      this.groupBox_Chart.Controls.Add((Control) this.chartControl);
      this.groupBox_Chart.Controls.Add((Control) this.nChartToolbarControl1);
      this.groupBox_Chart.Controls.Add((Control) this.checkBox_ArrangeByColumn);
      this.groupBox_Chart.Controls.Add((Control) this.checkBox_ShowValue);
      this.groupBox_Chart.Controls.Add((Control) this.checkBox_ShowLegend);
      this.groupBox_Chart.Location = new Point(0, -7);
      this.groupBox_Chart.Margin = new Padding(4, 4, 4, 4);
      this.groupBox_Chart.Name = "groupBox_Chart";
      this.groupBox_Chart.Padding = new Padding(4, 4, 4, 4);
      this.groupBox_Chart.Size = new Size(737, 395);
      this.groupBox_Chart.TabIndex = 4;
      this.groupBox_Chart.TabStop = false;
      this.button_Legend.BackgroundImageLayout = ImageLayout.Stretch;
      this.button_Legend.FlatStyle = FlatStyle.Flat;
      this.button_Legend.ForeColor = SystemColors.ButtonFace;
      this.button_Legend.Image = (Image) componentResourceManager.GetObject("button_Legend.Image");
      this.button_Legend.Location = new Point(693, 23);
      this.button_Legend.Margin = new Padding(4, 4, 4, 4);
      this.button_Legend.Name = "button_Legend";
      this.button_Legend.Size = new Size(40, 27);
      this.button_Legend.TabIndex = 14;
      this.button_Legend.UseVisualStyleBackColor = true;
      this.button_Legend.Click += new EventHandler(this.button_Legend_Click);
      this.button_Label.BackgroundImage = (Image) componentResourceManager.GetObject("button_Label.BackgroundImage");
      this.button_Label.FlatStyle = FlatStyle.Flat;
      this.button_Label.ForeColor = SystemColors.ButtonFace;
      this.button_Label.Location = new Point(649, 22);
      this.button_Label.Margin = new Padding(4, 4, 4, 4);
      this.button_Label.Name = "button_Label";
      this.button_Label.Size = new Size(40, 27);
      this.button_Label.TabIndex = 13;
      this.button_Label.UseVisualStyleBackColor = true;
      this.button_Label.Click += new EventHandler(this.button_Label_Click);
      this.AutoScaleDimensions = new SizeF(8f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.groupBox_Chart);
      this.Margin = new Padding(4, 4, 4, 4);
      this.Name = "DrareDorForcastChartControl";
      this.Size = new Size(772, 466);
      this.groupBox_Chart.ResumeLayout(false);
      this.groupBox_Chart.PerformLayout();
      this.ResumeLayout(false);
    }

    public DrareDorForcastChartControl()
    {
      this.InitializeComponent();
      this.m_nRowSelected = -1;
      this.m_nColSelected = -1;
      this.m_strRowStart = "";
      this.m_strColStart = "";
      this.m_nRows = 0L;
      this.m_nCols = 0L;
      this.m_strRowName = "";
      this.m_strColName = "";
      this.m_strYaxisName = "";
      this.m_strChartTitle = "";
      this.m_strChartType = "";
      this.m_strCustomaxisName = "";
      this.m_strCustomLineName = "";
      this.m_bIsCubicSpline = false;
      this.m_bIsMarkov = false;
      this.m_bIsSCurve = false;
      this.m_bDiffChartTitle = false;
      this.UserDefineControlTp = new ToolTip();
      this.UserDefineControlTp.SetToolTip((Control) this.button_Label, "Show / Hide Data Labels");
      this.UserDefineControlTp.SetToolTip((Control) this.button_Legend, "Show / Hide Legends");
      this.UserDefineControlTp.Active = true;
    }

    public void SetSize(int X, int Y)
    {
      this.groupBox_Chart.Size = new Size(X, Y);
      this.chartControl.Size = new Size(X - 9, Y - 57);
    }

    public void SetChartData(string strMatrix, long _nRows, long _nCols)
    {
      this.dMatrix = new double[_nRows, _nCols];
      string[] strArray1;
      char[] chArray = new char[1]{ ';' };
      strArray1 = strMatrix.Split(chArray, StringSplitOptions.RemoveEmptyEntries);
      for (long index1 = 0; index1 < _nRows; ++index1)
      {
        string[] strArray4 = new string[_nCols];
        string[] strArray5 = new string[1]{ " " };
        string[] strArray6 = strArray1[index1].Split(strArray5, StringSplitOptions.RemoveEmptyEntries);
        for (long index2 = 0; index2 < _nCols; ++index2)
        {
          if (strArray6[index2].Contains("#QNAN"))
            this.dMatrix[index1, index2] = double.NaN;
          else
            this.dMatrix[index1, index2] = Convert.ToDouble(strArray6[index2], CultureInfo.InvariantCulture);
        }
      }
      this.m_nRows = _nRows;
      this.m_nCols = _nCols;
    }

    public void SetRowValue(string strArray, long _nRows)
    {
      this.m_dRowValue = new double[_nRows];
      string[] strArray1 = new string[_nRows];
      string[] strArray2 = new string[1]{ " " };
      string[] strArray3 = strArray.Split(strArray2, StringSplitOptions.RemoveEmptyEntries);
      for (long index = 0; index < _nRows; ++index)
      {
        if (strArray3[index].Contains("#QNAN"))
          this.m_dRowValue[index] = double.NaN;
        else
          this.m_dRowValue[index] = Convert.ToDouble(strArray3[index], CultureInfo.InvariantCulture);
      }
    }

    public void SetColumnValue(string strArray, long _nCols)
    {
      this.m_dColValue = new double[_nCols];
      string[] strArray1 = new string[_nCols];
      string[] strArray2 = new string[1]{ " " };
      string[] strArray3 = strArray.Split(strArray2, StringSplitOptions.RemoveEmptyEntries);
      for (long index = 0; index < _nCols; ++index)
      {
        if (strArray3[index].Contains("#QNAN"))
          this.m_dColValue[index] = double.NaN;
        else
          this.m_dColValue[index] = Convert.ToDouble(strArray3[index], CultureInfo.InvariantCulture);
      }
    }

    public void SetRowName(string _RowName)
    {
      this.m_strRowName = _RowName;
    }

    public void SetColumnName(string _ColName)
    {
      this.m_strColName = _ColName;
    }

    public void SetYaxisName(string _YaxisName)
    {
      this.m_strYaxisName = _YaxisName;
    }

    public void SetChartTitle(string _ChartTitle)
    {
      this.m_strChartTitle = _ChartTitle;
    }

    public void SetChartTitleFormat(bool bType)
    {
      this.m_bDiffChartTitle = bType;
    }

    public void SetChartType(string _ChartType)
    {
      this.m_strChartType = _ChartType;
    }

    public void SetRowsArrangement(int _nRowSelected, string _strRowStart)
    {
      this.m_nRowSelected = _nRowSelected;
      this.m_strRowStart = _strRowStart;
    }

    public void SetColumnsArrangement(int _nColSelected, string _strColStart)
    {
      this.m_nColSelected = _nColSelected;
      this.m_strColStart = _strColStart;
    }

    public void SetShowValue(bool bShow)
    {
      this.m_bShowValue = bShow;
    }

    public void SetShowLegend(bool bShow)
    {
      this.m_bShowLegend = bShow;
    }

    public void SetCustomLineValue(string strArray, long _nLen)
    {
      this.m_dCustomLineValue = new double[_nLen];
      string[] strArray1 = new string[_nLen];
      string[] strArray2 = new string[1]{ " " };
      string[] strArray3 = strArray.Split(strArray2, StringSplitOptions.RemoveEmptyEntries);
      for (long index = 0; index < _nLen; ++index)
      {
        if (strArray3[index].Contains("#QNAN"))
          this.m_dCustomLineValue[index] = double.NaN;
        else
          this.m_dCustomLineValue[index] = Convert.ToDouble(strArray3[index], CultureInfo.InvariantCulture);
      }
    }

    public void SetCustomLineTitle(string _customLineTitle)
    {
      this.m_strCustomLineName = _customLineTitle;
    }

    public void SetCustomYaxisName(string _cusYaxisName)
    {
      this.m_strCustomaxisName = _cusYaxisName;
    }

    public void IsLogisticSCurve(bool bIs)
    {
      this.m_bIsSCurve = bIs;
    }

    public void IsMarkovChain(bool bIs)
    {
      this.m_bIsMarkov = bIs;
    }

    public void IsCubicSpline(bool bIs)
    {
      this.m_bIsCubicSpline = bIs;
    }

    public void SetCubicSplineValueAndIndex(
      string strArray,
      string strArrayIndex,
      int _nCount,
      bool bStart)
    {
      ArrayList arrayList1 = new ArrayList(_nCount);
      ArrayList arrayList2 = new ArrayList(_nCount);
      string[] strArray1 = new string[_nCount];
      string[] strArray2 = new string[_nCount];
      string[] strArray3 = new string[1]{ " " };
      string[] strArray4 = strArray.Split(strArray3, StringSplitOptions.RemoveEmptyEntries);
      string[] strArray5 = strArrayIndex.Split(strArray3, StringSplitOptions.RemoveEmptyEntries);
      for (long index = 0; index < _nCount; ++index)
      {
        if (strArray4[index].Contains("#QNAN"))
        {
          arrayList1.Add((object) double.NaN);
          arrayList2.Add((object) strArray5[index]);
        }
        else if (!strArray5[index].Contains("#QNAN"))
        {
          arrayList1.Add((object) strArray4[index]);
          arrayList2.Add((object) strArray5[index]);
        }
      }
      if (bStart)
      {
        this.m_dCSMatrix = new ArrayList(2);
        this.m_dCSColValue = new ArrayList(2);
      }
      this.m_dCSMatrix.Add((object) arrayList1);
      this.m_dCSColValue.Add((object) arrayList2);
    }

    public bool ShowChart()
    {
      this.nChartToolbarControl1.ButtonsConfig = new ChartToolbarButtonsArray(this.nChartToolbarControl1)
      {
        (ChartToolbarButtons) 6,
        (ChartToolbarButtons) 7,
        (ChartToolbarButtons) 8,
        (ChartToolbarButtons) 9,
        (ChartToolbarButtons) 10,
        (ChartToolbarButtons) 11,
        (ChartToolbarButtons) 12,
        (ChartToolbarButtons) 15,
        (ChartToolbarButtons) 16,
        (ChartToolbarButtons) 17,
        (ChartToolbarButtons) 18,
        (ChartToolbarButtons) 25,
        (ChartToolbarButtons) 26,
        (ChartToolbarButtons) 27,
        (ChartToolbarButtons) 28,
        (ChartToolbarButtons) 30,
        (ChartToolbarButtons) 31,
        (ChartToolbarButtons) 32,
        (ChartToolbarButtons) 34,
        (ChartToolbarButtons) 35
      };
      this.InitChart();
      return true;
    }

    private void SetLabelShowValue(string aValue)
    {
      this.checkBox_ShowValue.Text = aValue;
    }

    private void SetLabelShowLegend(string aValue)
    {
      this.checkBox_ShowLegend.Text = aValue;
    }

    private void InitChart()
    {
      this.chartControl.Clear();
      if (this.m_dRowValue == null || this.m_dRowValue.Length == 0 || (long) this.m_dRowValue.Length < this.m_nRows)
      {
        this.m_dRowValue = new double[this.m_nRows];
        for (int index = 0; (long) index < this.m_nRows; ++index)
          this.m_dRowValue[index] = (double) index;
      }
      if (this.m_dColValue == null || this.m_dColValue.Length == 0 || (long) this.m_dColValue.Length < this.m_nCols)
      {
        this.m_dColValue = new double[this.m_nCols];
        for (int index = 0; (long) index < this.m_nCols; ++index)
          this.m_dColValue[index] = (double) index;
      }
      if (this.checkBox_ArrangeByColumn.Checked)
      {
        double[,] numArray = new double[this.m_nCols, this.m_nRows];
        for (int index1 = 0; (long) index1 < this.m_nCols; ++index1)
        {
          for (int index2 = 0; (long) index2 < this.m_nRows; ++index2)
            numArray[index1, index2] = this.dMatrix[index2, index1];
        }
        string str = this.m_strChartType;
        if (str != null && str == "Standard 2D Line")
        {
          this.ChartStandard2DLineShow(this.m_nCols, this.m_nRows, this.m_dColValue, this.m_dRowValue, numArray, this.m_nColSelected, this.m_nRowSelected, this.m_strColStart, this.m_strRowStart, this.m_strColName, this.m_strRowName);
          return;
        }
        this.ChartStandard2DLineShow(this.m_nCols, this.m_nRows, this.m_dColValue, this.m_dRowValue, numArray, this.m_nColSelected, this.m_nRowSelected, this.m_strColStart, this.m_strRowStart, this.m_strColName, this.m_strRowName);
        return;
      }
      double[,] numArray1 = this.dMatrix;
      string str1 = this.m_strChartType;
      if (str1 != null && str1 == "Standard 2D Line")
        this.ChartStandard2DLineShow(this.m_nRows, this.m_nCols, this.m_dRowValue, this.m_dColValue, numArray1, this.m_nRowSelected, this.m_nColSelected, this.m_strRowStart, this.m_strColStart, this.m_strRowName, this.m_strColName);
      else
        this.ChartStandard2DLineShow(this.m_nRows, this.m_nCols, this.m_dRowValue, this.m_dColValue, numArray1, this.m_nRowSelected, this.m_nColSelected, this.m_strRowStart, this.m_strColStart, this.m_strRowName, this.m_strColName);
    }
  }
}
