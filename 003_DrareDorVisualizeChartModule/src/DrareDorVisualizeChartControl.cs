/*
 * Lays out a user control that draws a numeric matrix as an Xceed chart with a toolbar for offset,
 * zoom, rotation, elevation, width, print, export and save. Callers first load the matrix through
 * SetChartData and store names, chart type, arrangements and show flags through the setters, then
 * call ShowChart. ShowChart builds the toolbar buttons and calls InitChart, which clears the
 * chart. InitChart then sends either the matrix or its transpose to one of eight ChartStandard*
 * methods chosen by the chart type code. All of these methods share the control's private fields
 * as their state.
 */
namespace DrareDorVisualizeChartModule
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Xceed.Chart;
    using Xceed.Chart.Core;
    using Xceed.Chart.GLCore;
    using Xceed.Chart.Standard;
    using Xceed.Chart.Utilities;
    public partial class DrareDorVisualizeChartControl: UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Drawing surface; InitChart clears it before each redraw, and SetSize resizes it relative
        /// to the group box.
        /// </summary>
        private Xceed.Chart.ChartControl chartControl;
        /// <summary>
        /// Public, so hosts can reach the toolbar directly; ShowChart replaces its ButtonsConfig
        /// each time it runs.
        /// </summary>
        public Xceed.Chart.ChartToolbarControl nChartToolbarControl1;
        /// <summary>
        /// When checked, InitChart transposes the matrix so columns are treated as the series axis;
        /// the designer creates it hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_ArrangeByColumn;
        private System.Windows.Forms.CheckBox checkBox_ShowValue;
        private System.Windows.Forms.CheckBox checkBox_ShowLegend;
        private System.Windows.Forms.GroupBox groupBox_Chart;
        private System.Windows.Forms.Button button_Label;
        private System.Windows.Forms.Button button_Legend;

        #region Protected Vars
        private Xceed.Chart.Core.Chart m_Chart;
        private LineSeries[] m_Line;
        private BarSeries[] m_Bar;
        private AreaSeries[] m_Area;
        private PointSeries[] m_Point;

        /// <summary>
        /// Set by SetShowValue and SetShowLegend; the constructor starts both as false.
        /// </summary>
        private bool m_bShowValue;
        private bool m_bShowLegend;
        /// <summary>
        /// Selected indices default to -1 and are passed unchanged to the ChartStandard* methods,
        /// swapped with each other when the arrangement is by column.
        /// </summary>
        private Int32 m_nRowSelected;
        private Int32 m_nColSelected;
        /// <summary>
        /// Start strings are set together with the selected indices through SetRowsArrangement and
        /// SetColumnsArrangement.
        /// </summary>
        private string m_strRowStart;
        private string m_strColStart;
        /// <summary>
        /// Row and column counts of dMatrix, assigned only after SetChartData has parsed every
        /// value; both stay 0 until then, which makes InitChart's index arrays empty.
        /// </summary>
        private Int64 m_nRows;
        private Int64 m_nCols;
        /// <summary>
        /// Holds the parsed values indexed [row, column]; it is null until SetChartData runs.
        /// </summary>
        private double[,] dMatrix;
        private string m_strRowName;
        private string m_strColName;
        private string m_strYaxisName;
        private string m_strChartTitle;
        /// <summary>
        /// Chart type code from 0 to 7, read by InitChart.
        /// </summary>
        private int m_strChartType;
        /// <summary>
        /// Created in the constructor rather than in the designer, so it is not added to components
        /// and is not disposed by Dispose.
        /// </summary>
        private System.Windows.Forms.ToolTip UserDefineControlTp;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the base call then releases the
            // control's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrareDorVisualizeChartControl));
            this.chartControl = new Xceed.Chart.ChartControl();
            this.nChartToolbarControl1 = new Xceed.Chart.ChartToolbarControl();
            this.checkBox_ArrangeByColumn = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowValue = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowLegend = new System.Windows.Forms.CheckBox();
            this.groupBox_Chart = new System.Windows.Forms.GroupBox();
            this.button_Legend = new System.Windows.Forms.Button();
            this.button_Label = new System.Windows.Forms.Button();
            this.groupBox_Chart.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartControl
            // 
            this.chartControl.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.chartControl.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.chartControl.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.chartControl.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("chartControl.Background")));
            this.chartControl.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("chartControl.Charts")));
            this.chartControl.InteractivityOperations = ((Xceed.Chart.Standard.InteractivityOperationsCollection)(resources.GetObject("chartControl.InteractivityOperations")));
            this.chartControl.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("chartControl.Labels")));
            this.chartControl.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("chartControl.Legends")));
            this.chartControl.Location = new System.Drawing.Point(4, 52);
            this.chartControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chartControl.Name = "chartControl";
            this.chartControl.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("chartControl.Settings")));
            this.chartControl.Size = new System.Drawing.Size(729, 236);
            this.chartControl.TabIndex = 0;
            this.chartControl.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("chartControl.Watermarks")));
            // 
            // nChartToolbarControl1
            // 
            this.nChartToolbarControl1.ButtonsConfig = null;
            this.nChartToolbarControl1.ChartControl = this.chartControl;
            this.nChartToolbarControl1.ChartSizeStep = 5F;
            this.nChartToolbarControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.nChartToolbarControl1.DropDownArrows = true;
            this.nChartToolbarControl1.ElevationStep = 10F;
            this.nChartToolbarControl1.Location = new System.Drawing.Point(4, 19);
            this.nChartToolbarControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nChartToolbarControl1.Name = "nChartToolbarControl1";
            this.nChartToolbarControl1.OffsetStep = 5F;
            this.nChartToolbarControl1.RotationStep = 10F;
            this.nChartToolbarControl1.ShowToolTips = true;
            this.nChartToolbarControl1.Size = new System.Drawing.Size(729, 42);
            this.nChartToolbarControl1.TabIndex = 12;
            this.nChartToolbarControl1.ZoomStep = 5F;
            // 
            // checkBox_ArrangeByColumn
            // 
            this.checkBox_ArrangeByColumn.AutoSize = true;
            this.checkBox_ArrangeByColumn.Location = new System.Drawing.Point(4, 297);
            this.checkBox_ArrangeByColumn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ArrangeByColumn.Name = "checkBox_ArrangeByColumn";
            this.checkBox_ArrangeByColumn.Size = new System.Drawing.Size(159, 21);
            this.checkBox_ArrangeByColumn.TabIndex = 1;
            this.checkBox_ArrangeByColumn.Text = "Arranged by Column";
            this.checkBox_ArrangeByColumn.UseVisualStyleBackColor = true;
            this.checkBox_ArrangeByColumn.Visible = false;
            // 
            // checkBox_ShowValue
            // 
            this.checkBox_ShowValue.AutoSize = true;
            this.checkBox_ShowValue.Location = new System.Drawing.Point(253, 297);
            this.checkBox_ShowValue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ShowValue.Name = "checkBox_ShowValue";
            this.checkBox_ShowValue.Size = new System.Drawing.Size(104, 21);
            this.checkBox_ShowValue.TabIndex = 2;
            this.checkBox_ShowValue.Text = "Show Value";
            this.checkBox_ShowValue.UseVisualStyleBackColor = true;
            this.checkBox_ShowValue.Visible = false;
            // 
            // checkBox_ShowLegend
            // 
            this.checkBox_ShowLegend.AutoSize = true;
            this.checkBox_ShowLegend.Location = new System.Drawing.Point(452, 297);
            this.checkBox_ShowLegend.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ShowLegend.Name = "checkBox_ShowLegend";
            this.checkBox_ShowLegend.Size = new System.Drawing.Size(116, 21);
            this.checkBox_ShowLegend.TabIndex = 3;
            this.checkBox_ShowLegend.Text = "Show Legend";
            this.checkBox_ShowLegend.UseVisualStyleBackColor = true;
            this.checkBox_ShowLegend.Visible = false;
            // 
            // groupBox_Chart
            // 
            this.groupBox_Chart.Controls.Add(this.button_Legend);
            this.groupBox_Chart.Controls.Add(this.button_Label);
            this.groupBox_Chart.Controls.Add(this.chartControl);
            this.groupBox_Chart.Controls.Add(this.nChartToolbarControl1);
            this.groupBox_Chart.Controls.Add(this.checkBox_ArrangeByColumn);
            this.groupBox_Chart.Controls.Add(this.checkBox_ShowValue);
            this.groupBox_Chart.Controls.Add(this.checkBox_ShowLegend);
            this.groupBox_Chart.Location = new System.Drawing.Point(0, -7);
            this.groupBox_Chart.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_Chart.Name = "groupBox_Chart";
            this.groupBox_Chart.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_Chart.Size = new System.Drawing.Size(737, 292);
            this.groupBox_Chart.TabIndex = 4;
            this.groupBox_Chart.TabStop = false;
            // 
            // button_Legend
            // 
            this.button_Legend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Legend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Legend.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Legend.Image = ((System.Drawing.Image)(resources.GetObject("button_Legend.Image")));
            this.button_Legend.Location = new System.Drawing.Point(691, 23);
            this.button_Legend.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Legend.Name = "button_Legend";
            this.button_Legend.Size = new System.Drawing.Size(43, 28);
            this.button_Legend.TabIndex = 14;
            this.button_Legend.UseVisualStyleBackColor = true;
            this.button_Legend.Click += new System.EventHandler(this.button_Legend_Click);
            // 
            // button_Label
            // 
            this.button_Label.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Label.BackgroundImage")));
            this.button_Label.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Label.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Label.Location = new System.Drawing.Point(648, 23);
            this.button_Label.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Label.Name = "button_Label";
            this.button_Label.Size = new System.Drawing.Size(43, 28);
            this.button_Label.TabIndex = 13;
            this.button_Label.UseVisualStyleBackColor = true;
            this.button_Label.Click += new System.EventHandler(this.button_Label_Click);
            // 
            // DrareDorVisualizeChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Chart);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DrareDorVisualizeChartControl";
            this.Size = new System.Drawing.Size(747, 324);
            this.groupBox_Chart.ResumeLayout(false);
            this.groupBox_Chart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the designer layout first, so button_Label and button_Legend exist before
        /// tooltips are attached to them.
        /// </summary>
        public DrareDorVisualizeChartControl()
        {
            InitializeComponent();
            // Both selections start at -1 and both start strings are empty until the arrangement
            // setters are called.
            this.m_nRowSelected = -1;
            this.m_nColSelected = -1;
            this.m_strRowStart = "";
            this.m_strColStart = "";
            this.m_nRows = 0;
            this.m_nCols = 0;
            this.m_strRowName = "";
            this.m_strColName = "";
            this.m_strYaxisName = "";
            this.m_strChartTitle = "";
            this.m_strChartType = 0;
            m_bShowValue = false;
            m_bShowLegend = false;
            // Active is set to true so the two button tooltips appear on hover.
            UserDefineControlTp = new System.Windows.Forms.ToolTip();
            UserDefineControlTp.SetToolTip(button_Label, "Show / Hide Data Labels");
            UserDefineControlTp.SetToolTip(button_Legend, "Show / Hide Legends");
            UserDefineControlTp.Active = true;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Sizes the group box to X by Y and fits the chart inside it.
        /// </summary>
        public void SetSize(int X, int Y)
        {
            this.groupBox_Chart.Size = new System.Drawing.Size(X, Y);
            // The chart keeps an 8-pixel horizontal and a 56-pixel vertical margin inside the
            // group box; for example, X=737 and Y=292 give a 729 by 236 chart, which matches the
            // designer sizes.
            this.chartControl.Size = new System.Drawing.Size(X - 8, Y - 56);
        }
        /// <summary>
        /// Parses a text matrix where ';' separates rows and spaces separate values. For example,
        /// "1 2;3 4;" with _nRows=2 and _nCols=2 gives [[1,2],[3,4]].
        /// </summary>
        public void SetChartData(string strMatrix, Int64 _nRows, Int64 _nCols)
        {
            // Allocates a new array each time, so earlier data is replaced even if parsing later
            // throws.
            dMatrix = new double[_nRows, _nCols];
            string[] strRow;
            // Empty entries are dropped, so a trailing ';' adds no row. The text must still hold
            // at least _nRows rows, or strRow[r] throws IndexOutOfRangeException.
            strRow = strMatrix.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
            for (Int64 r = 0; r < _nRows; r++)
            {
                string[] strCols;
                // Repeated spaces collapse, so "1  2" yields two tokens. Each row needs at least
                // _nCols tokens, and extra tokens are ignored.
                strCols = strRow[r].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (Int64 c = 0; c < _nCols; c++)
                {
                    // The marker is matched as a substring, so a token with any text around it
                    // also becomes NaN. Other tokens are parsed with the invariant culture: '.' is
                    // the decimal separator, and unparsable text throws a FormatException.
                    if (strCols[c].Contains("#QNAN")) // #QNAN marks a NaN value.
                        dMatrix[r, c] = double.NaN;
                    else
                        dMatrix[r, c] = Convert.ToDouble(strCols[c], CultureInfo.InvariantCulture);
                }
            }
            // The counts are assigned only after the whole parse succeeds. If the parse throws,
            // they keep their previous values while dMatrix already holds the new array.
            m_nRows = _nRows;
            m_nCols = _nCols;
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
        /// <summary>
        /// Stores the code InitChart switches on: 0 to 7 pick a chart, and any other value falls
        /// back to the same chart as 0.
        /// </summary>
        public void SetChartType(int _ChartType)
        {
            this.m_strChartType = _ChartType;
        }
        /// <summary>
        /// Stores the row-side selection and start string. InitChart passes them in the row slot,
        /// or in the column slot when arranging by column.
        /// </summary>
        public void SetRowsArrangement(Int32 _nRowSelected, string _strRowStart)
        {
            this.m_nRowSelected = _nRowSelected;
            this.m_strRowStart = _strRowStart;
        }
        public void SetColumnsArrangement(Int32 _nColSelected, string _strColStart)
        {
            this.m_nColSelected = _nColSelected;
            this.m_strColStart = _strColStart;
        }
        /// <summary>
        /// Only stores the flag; it takes effect on the next redraw.
        /// </summary>
        public void SetShowValue(bool bShow)
        {
            m_bShowValue = bShow;
        }

        public void SetShowLegend(bool bShow)
        {
            m_bShowLegend = bShow;
        }
        /// <summary>
        /// Entry point for drawing; call it after the data and settings have been set. It returns
        /// true once InitChart has completed.
        /// </summary>
        public bool ShowChart()
        {
            // Builds a fresh set of 19 toolbar buttons bound to nChartToolbarControl1, so repeated
            // calls do not add duplicates.
            ChartToolbarButtonsArray oChartToolbarButtonsArray = new ChartToolbarButtonsArray(nChartToolbarControl1);

            oChartToolbarButtonsArray.Add(ChartToolbarButtons.OffsetYUp);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.OffsetYDown);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.OffsetXLeft);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.OffsetXRight);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ZoomIn);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ZoomOut);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.MouseZoom);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.RotateLeft);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.RotateRight);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ElevationUp);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ElevationDown);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ViewerRotationLeft);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ViewerRotationRight);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.MouseTrackball);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.DecreaseChartWidth);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.IncreaseChartWidth);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.Print);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.ImageExport);
            oChartToolbarButtonsArray.Add(ChartToolbarButtons.Save);

            // Assigning the array is what applies the buttons to the toolbar.
            this.nChartToolbarControl1.ButtonsConfig = oChartToolbarButtonsArray;

            // Drawing happens last, after the toolbar is configured.
            InitChart();
            return true;
        }
        #endregion Public Functions

        private void UpdateControlCaption()
        {
        }

        /// <summary>
        /// Redraws the chart from the current fields. It builds index arrays for both axes,
        /// optionally transposes the matrix, and dispatches on m_strChartType.
        /// </summary>
        private void InitChart()
        {
            // Clears the chart so a repeated ShowChart does not stack series from the previous
            // draw.
            chartControl.Clear();
            bool bShow = true;
            if (bShow)
            {
                // Axis positions are just indices: with m_nRows=3, dXData is {0,1,2}.
                double[] dXData = new double[m_nRows];
                for (int i = 0; i < m_nRows; i++)
                {
                    dXData[i] = i;
                }

                double[] dZData = new double[m_nCols];
                for (int i = 0; i < m_nCols; i++)
                {
                    dZData[i] = i;
                }
                // Reads the checkbox directly, so its state at the time ShowChart is called
                // decides the orientation.
                if (checkBox_ArrangeByColumn.Checked)
                {
                    //Swap the Dimension of the Matrix.
                    double[,] dTemp = new double[m_nCols, m_nRows];
                    for (int r = 0; r < m_nCols; r++)
                        for (int c = 0; c < m_nRows; c++)
                        {
                            // Transpose example: for a 2x3 dMatrix, dTemp is 3x2 and dTemp[2,1]
                            // takes dMatrix[1,2].
                            dTemp[r, c] = dMatrix[c, r];
                        }
                    // In this branch, every argument pair is passed column side first: counts,
                    // index arrays, selections, start strings and names. The transposed matrix
                    // therefore lines up with swapped labels.
                    switch (m_strChartType)
                    {
                        case 0: //Cartesian Line Chart
                            ChartStandard2DLineShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 1: //3D Line Chart
                            ChartStandard3DLineShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 2: //Cartesian Bar Chart
                            ChartStandard2DBarShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 3: //3D Bar Chart
                            ChartStandard3DBarShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 4: //Cartesian Area Chart
                            ChartStandard2DAreaShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 5: //3D Area Chart
                            ChartStandard3DAreaShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 6: //Cartesian Scatter Chart
                            ChartStandard2DPointShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        case 7: //3D Scatter Chart
                            ChartStandard3DPointShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                        // Codes outside 0–7 draw the same chart as code 0.
                        default:
                            ChartStandard2DLineShow(m_nCols, m_nRows, dZData, dXData, dTemp, m_nColSelected, m_nRowSelected,
                                m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                            break;
                    }
                }
                else
                {
                    // Same dispatch as the transposed branch, but with the original matrix and the
                    // row-side arguments first.
                    switch (m_strChartType)
                    {
                        case 0: //Cartesian Line Chart
                            // dMatrix is passed as is, so if SetChartData was never called it is
                            // null here with both counts at 0.
                            ChartStandard2DLineShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 1: //3D Line Chart
                            ChartStandard3DLineShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 2: //Cartesian Bar Chart
                            ChartStandard2DBarShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 3: //3D Bar Chart
                            ChartStandard3DBarShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 4: //Cartesian Area Chart
                            ChartStandard2DAreaShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 5: //3D Area Chart
                            ChartStandard3DAreaShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 6: //Cartesian Scatter Chart
                            ChartStandard2DPointShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected, m_nColSelected,
                                m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        case 7: //3D Scatter Chart
                            ChartStandard3DPointShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected,
                                m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                        // As in the transposed branch, unknown codes fall back to the chart drawn
                        // for code 0.
                        default:
                            ChartStandard2DLineShow(m_nRows, m_nCols, dXData, dZData, dMatrix, m_nRowSelected,
                                m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                            break;
                    }
                }
            }
        }
        
    }
}
