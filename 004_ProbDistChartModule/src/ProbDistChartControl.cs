/*
 * Hosts a chart, its toolbar and a row of chart buttons in one Windows Forms user control, and
 * takes everything it will show through public setters. Numeric data comes in as text: a matrix
 * with rows split by ';' and values by spaces, or a single space-separated array. Each value is
 * parsed with the invariant culture, and any token containing "#QNAN" becomes NaN. Names, titles,
 * flags and limits are only stored in fields, and none of the shown setters redraws the chart. The
 * constructor must call InitializeComponent before anything else, because it then selects an item
 * in comboBox1 and attaches tooltips to controls that the designer code creates.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using System.Xml;
using Xceed.Chart.Standard;

namespace ProbDistChartModule
{
    /// <summary>
    /// Chart control for probability distribution charts.
    /// </summary>
    public partial class ProbDistChartControl : UserControl
    {
        #region Generated Code

        Chart m_Chart;
        /// <summary>
        /// Set only through ChangedYOrgin; the constructor starts it at false.
        /// </summary>
        bool m_bChangeYOrgin;
        /// <summary>
        /// Set only through ShowGridLines; the constructor starts it at 0.
        /// </summary>
        int m_nShowGridLines;
        LineSeries[] m_LineOverlay;
        AreaSeries[] m_AreaOverlay;
        BarSeries[] m_BarOverlay;
        object[] m_MixedOverlay;

        XmlReader m_xmlLanguage;

        double[] m_VecSNonLinearRankCorrelation;
        double[] m_VecSContributionToVariancePercent;
        string[] m_VecSTitleNames;
        string m_strNonLinearRankCorrelation;
        string m_strContributionToVariance;

        #region for prob dist chart
        bool m_bShowCenterLengend;
        bool m_bShowValue;
        bool m_bShowLegend;
        /// <summary>
        /// Both selections stay at -1, and both start strings stay empty, until SetRowsArrangement
        /// or SetColumnsArrangement is called.
        /// </summary>
        int m_nRowSelected;
        int m_nColSelected;
        string m_strRowStart;
        string m_strColStart;
        bool m_bLeft;
        bool m_bRight;
        double m_dLeft;
        double m_dRight;
        double m_dMin;
        double m_dMax;

        /// <summary>
        /// These two start in step: 0 decimals and the fixed-point format string "F0".
        /// </summary>
        int m_nDecimals;
        string m_strDecimals;

        /// <summary>
        /// SetChartData records these counts only after the whole matrix has parsed, so they stay 0
        /// until the first successful call.
        /// </summary>
        long m_nRows;
        long m_nCols;
        long nOverlayRows;
        long nOverlayCols;
        /// <summary>
        /// Each array is reallocated on every call to its setter, with the length the caller passes
        /// rather than the number of tokens in the string.
        /// </summary>
        double[] m_dRowValue;
        double[] m_dColValue;

        double[] m_dCDFValue;
        double[] m_dPDFValue;
        double[] m_dFittingValue;
        double[] m_dFittingValueX;

        /// <summary>
        /// Holds the parsed matrix, indexed [row, column] and sized from the counts given to
        /// SetChartData.
        /// </summary>
        double[,] dMatrix;
        double[,] dOverlay;
        double[,] dOverlayX;
        string[] strOverlayLengend;

        bool[] bContinuous;


        #endregion

        private System.ComponentModel.IContainer components;

        private ChartControl chartControl;
        public ChartToolbarControl nChartToolbarControl1;

        string m_strRowName;
        string m_strColName;
        string m_strYaxisName;
        string m_strCDFaxisName;
        string m_strPDFaxisName;
        string m_strFittingaxisName;
        string m_strFittingLineName;
        string m_strChartTitle;
        string m_strChartType;
        int    m_nChartItselfType;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_BarType;
        private Button button_BarColor;
        private Button button_Line;
        private ComboBox comboBox2;
        private GroupBox groupBox_Charts;
        private Button button_Legend;
        private Button button_Label;
        private Button button_CenterLegend;
        private Button button_CenterLengendFontSmall;
        private Button button_CenterLengendFontLarge;
        private Button button_RightFlag;
        private Button button_LeftFlag;
        private Button button_UpFlag;
        private Button button_DownFlag;
        private ToolTip UserDefineControlTp;


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes only what the designer placed in components; base.Dispose then releases the
            // child controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProbDistChartControl));
            this.chartControl = new Xceed.Chart.ChartControl();
            this.nChartToolbarControl1 = new Xceed.Chart.ChartToolbarControl();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label_BarType = new System.Windows.Forms.Label();
            this.button_BarColor = new System.Windows.Forms.Button();
            this.button_Line = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.groupBox_Charts = new System.Windows.Forms.GroupBox();
            this.button_DownFlag = new System.Windows.Forms.Button();
            this.button_UpFlag = new System.Windows.Forms.Button();
            this.button_RightFlag = new System.Windows.Forms.Button();
            this.button_LeftFlag = new System.Windows.Forms.Button();
            this.button_CenterLengendFontSmall = new System.Windows.Forms.Button();
            this.button_CenterLengendFontLarge = new System.Windows.Forms.Button();
            this.button_CenterLegend = new System.Windows.Forms.Button();
            this.button_Legend = new System.Windows.Forms.Button();
            this.button_Label = new System.Windows.Forms.Button();
            this.groupBox_Charts.SuspendLayout();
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
            this.chartControl.Location = new System.Drawing.Point(8, 59);
            this.chartControl.Margin = new System.Windows.Forms.Padding(4);
            this.chartControl.Name = "chartControl";
            this.chartControl.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("chartControl.Settings")));
            this.chartControl.Size = new System.Drawing.Size(1291, 400);
            this.chartControl.TabIndex = 0;
            this.chartControl.TabStop = false;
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
            this.nChartToolbarControl1.Margin = new System.Windows.Forms.Padding(4);
            this.nChartToolbarControl1.Name = "nChartToolbarControl1";
            this.nChartToolbarControl1.OffsetStep = 5F;
            this.nChartToolbarControl1.RotationStep = 10F;
            this.nChartToolbarControl1.ShowToolTips = true;
            this.nChartToolbarControl1.Size = new System.Drawing.Size(1299, 42);
            this.nChartToolbarControl1.TabIndex = 12;
            this.nChartToolbarControl1.ZoomStep = 5F;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownHeight = 120;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Items.AddRange(new object[] {
            "Bar",
            "Cone",
            "CutEdgeBar",
            "Cylinder",
            "Ellipsoid",
            "InvertedCone",
            "InvertedPyramid",
            "Pyramid",
            "SmoothEdgeBar"});
            this.comboBox1.Location = new System.Drawing.Point(147, 31);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(135, 24);
            this.comboBox1.TabIndex = 13;
            this.comboBox1.Visible = false;
            this.comboBox1.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            // 
            // label_BarType
            // 
            this.label_BarType.AutoSize = true;
            this.label_BarType.Location = new System.Drawing.Point(8, 33);
            this.label_BarType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_BarType.Name = "label_BarType";
            this.label_BarType.Size = new System.Drawing.Size(70, 17);
            this.label_BarType.TabIndex = 14;
            this.label_BarType.Text = "Bar Type:";
            this.label_BarType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label_BarType.Visible = false;
            // 
            // button_BarColor
            // 
            this.button_BarColor.Location = new System.Drawing.Point(296, 30);
            this.button_BarColor.Margin = new System.Windows.Forms.Padding(4);
            this.button_BarColor.Name = "button_BarColor";
            this.button_BarColor.Size = new System.Drawing.Size(151, 28);
            this.button_BarColor.TabIndex = 15;
            this.button_BarColor.Text = "Bar Color";
            this.button_BarColor.UseVisualStyleBackColor = true;
            this.button_BarColor.Visible = false;
            // 
            // button_Line
            // 
            this.button_Line.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Line.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Line.Image = ((System.Drawing.Image)(resources.GetObject("button_Line.Image")));
            this.button_Line.Location = new System.Drawing.Point(1260, 23);
            this.button_Line.Margin = new System.Windows.Forms.Padding(4);
            this.button_Line.Name = "button_Line";
            this.button_Line.Size = new System.Drawing.Size(39, 30);
            this.button_Line.TabIndex = 16;
            this.button_Line.TabStop = false;
            this.button_Line.UseVisualStyleBackColor = true;
            this.button_Line.Click += new System.EventHandler(this.button_Line_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IntegralHeight = false;
            this.comboBox2.Location = new System.Drawing.Point(963, 26);
            this.comboBox2.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(56, 24);
            this.comboBox2.TabIndex = 17;
            this.comboBox2.TabStop = false;
            this.comboBox2.DropDownClosed += new System.EventHandler(this.comboBox2_DropDownClosed);
            // 
            // groupBox_Charts
            // 
            this.groupBox_Charts.Controls.Add(this.button_DownFlag);
            this.groupBox_Charts.Controls.Add(this.button_UpFlag);
            this.groupBox_Charts.Controls.Add(this.button_RightFlag);
            this.groupBox_Charts.Controls.Add(this.button_LeftFlag);
            this.groupBox_Charts.Controls.Add(this.button_CenterLengendFontSmall);
            this.groupBox_Charts.Controls.Add(this.button_CenterLengendFontLarge);
            this.groupBox_Charts.Controls.Add(this.button_CenterLegend);
            this.groupBox_Charts.Controls.Add(this.button_Legend);
            this.groupBox_Charts.Controls.Add(this.button_Label);
            this.groupBox_Charts.Controls.Add(this.comboBox2);
            this.groupBox_Charts.Controls.Add(this.button_Line);
            this.groupBox_Charts.Controls.Add(this.button_BarColor);
            this.groupBox_Charts.Controls.Add(this.label_BarType);
            this.groupBox_Charts.Controls.Add(this.comboBox1);
            this.groupBox_Charts.Controls.Add(this.nChartToolbarControl1);
            this.groupBox_Charts.Controls.Add(this.chartControl);
            this.groupBox_Charts.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Charts.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Charts.Name = "groupBox_Charts";
            this.groupBox_Charts.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Charts.Size = new System.Drawing.Size(1307, 466);
            this.groupBox_Charts.TabIndex = 1;
            this.groupBox_Charts.TabStop = false;
            // 
            // button_DownFlag
            // 
            this.button_DownFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DownFlag.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_DownFlag.Image = ((System.Drawing.Image)(resources.GetObject("button_DownFlag.Image")));
            this.button_DownFlag.Location = new System.Drawing.Point(1225, 23);
            this.button_DownFlag.Margin = new System.Windows.Forms.Padding(4);
            this.button_DownFlag.Name = "button_DownFlag";
            this.button_DownFlag.Size = new System.Drawing.Size(39, 30);
            this.button_DownFlag.TabIndex = 27;
            this.button_DownFlag.TabStop = false;
            this.button_DownFlag.UseVisualStyleBackColor = true;
            this.button_DownFlag.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // button_UpFlag
            // 
            this.button_UpFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_UpFlag.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_UpFlag.Image = ((System.Drawing.Image)(resources.GetObject("button_UpFlag.Image")));
            this.button_UpFlag.Location = new System.Drawing.Point(1185, 23);
            this.button_UpFlag.Margin = new System.Windows.Forms.Padding(4);
            this.button_UpFlag.Name = "button_UpFlag";
            this.button_UpFlag.Size = new System.Drawing.Size(39, 30);
            this.button_UpFlag.TabIndex = 26;
            this.button_UpFlag.TabStop = false;
            this.button_UpFlag.UseVisualStyleBackColor = true;
            this.button_UpFlag.Click += new System.EventHandler(this.button_UpFlag_Click);
            // 
            // button_RightFlag
            // 
            this.button_RightFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_RightFlag.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_RightFlag.Image = ((System.Drawing.Image)(resources.GetObject("button_RightFlag.Image")));
            this.button_RightFlag.Location = new System.Drawing.Point(1145, 23);
            this.button_RightFlag.Margin = new System.Windows.Forms.Padding(4);
            this.button_RightFlag.Name = "button_RightFlag";
            this.button_RightFlag.Size = new System.Drawing.Size(39, 30);
            this.button_RightFlag.TabIndex = 25;
            this.button_RightFlag.TabStop = false;
            this.button_RightFlag.UseVisualStyleBackColor = true;
            this.button_RightFlag.Click += new System.EventHandler(this.button_RightFlag_Click);
            // 
            // button_LeftFlag
            // 
            this.button_LeftFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LeftFlag.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_LeftFlag.Image = ((System.Drawing.Image)(resources.GetObject("button_LeftFlag.Image")));
            this.button_LeftFlag.Location = new System.Drawing.Point(1105, 23);
            this.button_LeftFlag.Margin = new System.Windows.Forms.Padding(4);
            this.button_LeftFlag.Name = "button_LeftFlag";
            this.button_LeftFlag.Size = new System.Drawing.Size(39, 30);
            this.button_LeftFlag.TabIndex = 24;
            this.button_LeftFlag.TabStop = false;
            this.button_LeftFlag.UseVisualStyleBackColor = true;
            this.button_LeftFlag.Click += new System.EventHandler(this.button_LeftFlag_Click);
            // 
            // button_CenterLengendFontSmall
            // 
            this.button_CenterLengendFontSmall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CenterLengendFontSmall.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_CenterLengendFontSmall.Image = ((System.Drawing.Image)(resources.GetObject("button_CenterLengendFontSmall.Image")));
            this.button_CenterLengendFontSmall.Location = new System.Drawing.Point(1065, 23);
            this.button_CenterLengendFontSmall.Margin = new System.Windows.Forms.Padding(4);
            this.button_CenterLengendFontSmall.Name = "button_CenterLengendFontSmall";
            this.button_CenterLengendFontSmall.Size = new System.Drawing.Size(39, 30);
            this.button_CenterLengendFontSmall.TabIndex = 23;
            this.button_CenterLengendFontSmall.TabStop = false;
            this.button_CenterLengendFontSmall.UseVisualStyleBackColor = true;
            this.button_CenterLengendFontSmall.Click += new System.EventHandler(this.button_CenterLengendFontSmall_Click);
            // 
            // button_CenterLengendFontLarge
            // 
            this.button_CenterLengendFontLarge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CenterLengendFontLarge.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_CenterLengendFontLarge.Image = ((System.Drawing.Image)(resources.GetObject("button_CenterLengendFontLarge.Image")));
            this.button_CenterLengendFontLarge.Location = new System.Drawing.Point(1024, 23);
            this.button_CenterLengendFontLarge.Margin = new System.Windows.Forms.Padding(4);
            this.button_CenterLengendFontLarge.Name = "button_CenterLengendFontLarge";
            this.button_CenterLengendFontLarge.Size = new System.Drawing.Size(39, 30);
            this.button_CenterLengendFontLarge.TabIndex = 22;
            this.button_CenterLengendFontLarge.TabStop = false;
            this.button_CenterLengendFontLarge.UseVisualStyleBackColor = true;
            this.button_CenterLengendFontLarge.Click += new System.EventHandler(this.button_CenterLengendFontLarge_Click);
            // 
            // button_CenterLegend
            // 
            this.button_CenterLegend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_CenterLegend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CenterLegend.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_CenterLegend.Image = ((System.Drawing.Image)(resources.GetObject("button_CenterLegend.Image")));
            this.button_CenterLegend.Location = new System.Drawing.Point(924, 23);
            this.button_CenterLegend.Margin = new System.Windows.Forms.Padding(4);
            this.button_CenterLegend.Name = "button_CenterLegend";
            this.button_CenterLegend.Size = new System.Drawing.Size(39, 30);
            this.button_CenterLegend.TabIndex = 21;
            this.button_CenterLegend.TabStop = false;
            this.button_CenterLegend.UseVisualStyleBackColor = true;
            this.button_CenterLegend.Click += new System.EventHandler(this.button_CenterLegend_Click);
            // 
            // button_Legend
            // 
            this.button_Legend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Legend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Legend.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Legend.Image = ((System.Drawing.Image)(resources.GetObject("button_Legend.Image")));
            this.button_Legend.Location = new System.Drawing.Point(884, 23);
            this.button_Legend.Margin = new System.Windows.Forms.Padding(4);
            this.button_Legend.Name = "button_Legend";
            this.button_Legend.Size = new System.Drawing.Size(39, 30);
            this.button_Legend.TabIndex = 20;
            this.button_Legend.TabStop = false;
            this.button_Legend.UseVisualStyleBackColor = true;
            this.button_Legend.Click += new System.EventHandler(this.button_Legend_Click);
            // 
            // button_Label
            // 
            this.button_Label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Label.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Label.Image = ((System.Drawing.Image)(resources.GetObject("button_Label.Image")));
            this.button_Label.Location = new System.Drawing.Point(843, 23);
            this.button_Label.Margin = new System.Windows.Forms.Padding(4);
            this.button_Label.Name = "button_Label";
            this.button_Label.Size = new System.Drawing.Size(39, 30);
            this.button_Label.TabIndex = 19;
            this.button_Label.TabStop = false;
            this.button_Label.Tag = "";
            this.button_Label.UseVisualStyleBackColor = true;
            this.button_Label.Click += new System.EventHandler(this.button_Label_Click);
            // 
            // ProbDistChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Charts);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProbDistChartControl";
            this.Size = new System.Drawing.Size(1327, 482);
            this.groupBox_Charts.ResumeLayout(false);
            this.groupBox_Charts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region constructor

        /// <summary>
        /// Runs the designer setup first, then resets every stored setting to its empty or default
        /// value and attaches the button tooltips.
        /// </summary>
        public ProbDistChartControl()
        {
            InitializeComponent();

            // -1 marks that no row or column arrangement has been chosen yet.
            m_nRowSelected = -1;
            m_nColSelected = -1;
            m_strRowStart = "";
            m_strColStart = "";

            m_nRows = 0;
            m_nCols = 0;

            m_strRowName = "";
            m_strColName = "";
            m_strYaxisName = "";
            m_strCDFaxisName = "";
            m_strPDFaxisName = "";
            m_strChartTitle = "";
            m_strChartType = "";
            m_nChartItselfType = 0;
            m_bLeft = false;
            m_bRight = false;
            m_dLeft = 0;
            m_dRight = 0;
            m_dMin = 0;
            m_dMax = 0;
            nOverlayRows = 0;
            nOverlayCols = 0;

            m_strNonLinearRankCorrelation = "";
            m_strContributionToVariance = "";

            m_nDecimals = 0;
            m_strDecimals = "F0";

            // Index 0 is "Bar", the first of the nine items the designer code adds; setting it
            // before InitializeComponent would fail because the list would still be empty.
            comboBox1.SelectedIndex = 0;
            m_bShowCenterLengend = true;
            m_bShowLegend = false;
            m_bShowValue = false;
            m_nShowGridLines = 0;
            m_bChangeYOrgin = false;


            // Builds the tooltip in code rather than in the designer, so every hint text below is
            // set here.
            UserDefineControlTp = new ToolTip();
            UserDefineControlTp.SetToolTip(button_Label, "Show / Hide Data Labels");
            UserDefineControlTp.SetToolTip(button_Legend, "Show / Hide Legends");
            UserDefineControlTp.SetToolTip(button_CenterLegend, "Show / Hide Flags");
            UserDefineControlTp.SetToolTip(comboBox2, "Index");
            UserDefineControlTp.SetToolTip(button_CenterLengendFontLarge, "Larger Font Size");
            UserDefineControlTp.SetToolTip(button_CenterLengendFontSmall, "Smaller Font Size");
            UserDefineControlTp.SetToolTip(button_LeftFlag, "Left Flag");
            UserDefineControlTp.SetToolTip(button_RightFlag, "Right Flag");
            UserDefineControlTp.SetToolTip(button_UpFlag, "Up Flag");
            UserDefineControlTp.SetToolTip(button_DownFlag, "Down Flag");
            UserDefineControlTp.SetToolTip(button_Line, "Edit Color");           
            UserDefineControlTp.Active = true;
        }
        #endregion

        #region Set Size
        /// <summary>
        /// Resizes the group box to X by Y and the chart to 16 narrower and 66 shorter, leaving
        /// room for the toolbar row. For example, 1307 by 466 gives 1291 by 400, the designer's own
        /// sizes; the toolbar and buttons keep their fixed positions.
        /// </summary>
        public void SetSize(int X, int Y)
        {
            this.groupBox_Charts.Size = new System.Drawing.Size(X, Y);
            this.chartControl.Size = new System.Drawing.Size(X - 16, Y - 66);
        }
        #endregion

        #region Set ChartStructure
        /// <summary>
        /// Only stores the flag; nothing is redrawn here.
        /// </summary>
        public void ChangedYOrgin(bool bChange)
        {
            m_bChangeYOrgin = bChange;
        }

        public void ShowGridLines(int nShow)
        {
            m_nShowGridLines = nShow;
        }
        #endregion

        #region Set strings
        public void SetBarTypeText(string strName)
        {
            label_BarType.Text = strName;
        }
        public void SetLineIndexText(string strName)
        {
        }
        public void SetBarColorText(string strName)
        {
            button_BarColor.Text = strName;
        }
        public void SetLineColorText(string strName)
        {
            button_Line.Text = strName;
        }
        #endregion

        #region SetChartData Row Column

        /// <summary>
        /// Parses a matrix such as "1 2;3.5 #QNAN" with _nRows 2 and _nCols 2 into [[1, 2], [3.5,
        /// NaN]]. RemoveEmptyEntries makes a trailing ';' and repeated spaces harmless. Extra rows
        /// or values are ignored, while too few tokens throw IndexOutOfRangeException, and a token
        /// that is neither numeric nor "#QNAN" throws FormatException. dMatrix is replaced before
        /// parsing, so after an exception it holds a partly filled new array while m_nRows and
        /// m_nCols keep their old values.
        /// </summary>
        public void SetChartData(string strMatrix, long _nRows, long _nCols)
        {
            dMatrix = new double[_nRows, _nCols];
            string[] strTemp;
            char[] delimiterChars = { ';' };
            strTemp = strMatrix.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            for (long i = 0; i < _nRows; i++)
            {
                string[] strTemp1;
                string[] chDelim = { " " };
                strTemp1 = strTemp[i].Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
                for (long j = 0; j < _nCols; j++)
                {
                    // Contains, not equality, so a token with a sign or prefix before "#QNAN"
                    // still maps to NaN.
                    if (strTemp1[j].Contains("#QNAN"))
                    {
                        dMatrix[i, j] = System.Double.NaN;
                    }
                    else
                    {
                        // With the invariant culture, '.' is the decimal separator whatever the
                        // user's locale.
                        dMatrix[i, j] = Convert.ToDouble(strTemp1[j], CultureInfo.InvariantCulture);
                    }
                }
            }
            // Set last, so the counts describe dMatrix only when every value parsed.
            m_nRows = _nRows;
            m_nCols = _nCols;
        }

        /// <summary>
        /// Parses one space-separated line the same way as a matrix row. The first _nRows tokens
        /// are read, and fewer tokens throw IndexOutOfRangeException.
        /// </summary>
        public void SetRowValue(string strArray, long _nRows)
        {
            m_dRowValue = new double[_nRows];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nRows; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dRowValue[j] = System.Double.NaN;
                }
                else
                {
                    m_dRowValue[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }

        public void SetColumnValue(string strArray, long _nCols)
        {
            m_dColValue = new double[_nCols];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nCols; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dColValue[j] = System.Double.NaN;
                }
                else if (strTemp[j].Contains("#INF"))
                {
                    m_dColValue[j] = System.Double.NaN;
                }
                else
                {
                    m_dColValue[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }
        #endregion

        #region SetNames
        public void SetRowName(string _RowName)
        {
            m_strRowName = _RowName;
        }

        public void SetColumnName(string _ColName)
        {
            m_strColName = _ColName;
        }

        public void SetYaxisName(string _YaxisName)
        {
            m_strYaxisName = _YaxisName;
        }

        public void SetFittingLineName(string _m_LineName)
        {
            m_strFittingLineName = _m_LineName;
        }

        public void SetCDFAxisName(string _CDFaxisName)
        {
            m_strCDFaxisName = _CDFaxisName;
        }

        public void SetPDFAxisName(string _PDFaxisName)
        {
            m_strPDFaxisName = _PDFaxisName;
        }

        public void SetFittingAxisName(string _FittingaxisName)
        {
            m_strFittingaxisName = _FittingaxisName;
        }

        public void SetChartTitle(string _ChartTitle)
        {
            m_strChartTitle = _ChartTitle;
        }

        public void SetChartType(string _ChartType)
        {
            m_strChartType = _ChartType;
        }
        public void SetChartItselfType(int _ChartType)
        {
            m_nChartItselfType = _ChartType;
        }

        /// <summary>
        /// The index and the start string are stored as a pair; neither is checked against the data
        /// counts.
        /// </summary>
        public void SetRowsArrangement(int _nRowSelected, string _strRowStart)
        {
            m_nRowSelected = _nRowSelected;
            m_strRowStart = _strRowStart;
        }

        public void SetColumnsArrangement(int _nColSelected, string _strColStart)
        {
            m_nColSelected = _nColSelected;
            m_strColStart = _strColStart;
        }

        /// <summary>
        /// Replaces any earlier reader with a new XmlReader built from the given directory path.
        /// </summary>
        public void SetLanguages(string sWorkingDir)
        {
            m_xmlLanguage = new XmlReader(sWorkingDir);
        }
        #endregion

        public void SetShowValue(bool bShow)
        {
            m_bShowValue = bShow;
        }

        public void SetShowLegend(bool bShow)
        {
            m_bShowLegend = bShow;
        }

        /// <summary>
        /// Stores the left value together with its on/off flag, so a value can be kept while the
        /// flag is off.
        /// </summary>
        public void SetLeft(double dLeft, bool bSet)
        {
            m_bLeft = bSet;
            m_dLeft = dLeft;
        }

        /// <summary>
        /// Same pairing as SetLeft, for the right side.
        /// </summary>
        public void SetRight(double dRight, bool bSet)
        {
            m_bRight = bSet;
            m_dRight = dRight;
        }

        /// <summary>
        /// Stores both bounds as given, without checking that dMin is at most dMax.
        /// </summary>
        public void SetXMinMax(double dMin, double dMax)
        {
            m_dMin = dMin;
            m_dMax = dMax;
        }

        /// <summary>
        /// Same token rules as SetRowValue. Exactly _nLen values are read into a fresh array, and
        /// fewer tokens throw IndexOutOfRangeException.
        /// </summary>
        public void SetCDFValue(string strArray, long _nLen)
        {
            m_dCDFValue = new double[_nLen];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nLen; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dCDFValue[j] = System.Double.NaN;
                }
                else
                {
                    m_dCDFValue[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Parsed independently of SetCDFValue, so the two arrays can differ in length.
        /// </summary>
        public void SetPDFValue(string strArray, long _nLen)
        {
            m_dPDFValue = new double[_nLen];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nLen; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dPDFValue[j] = System.Double.NaN;
                }
                else
                {
                    m_dPDFValue[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// The fitting values and their x positions are parsed separately; nothing here checks that
        /// both calls used the same _nLen.
        /// </summary>
        public void SetFittingValue(string strArray, long _nLen)
        {
            m_dFittingValue = new double[_nLen];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nLen; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dFittingValue[j] = System.Double.NaN;
                }
                else
                {
                    m_dFittingValue[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }
        /// <summary>
        /// Like SetFittingValue, each token containing "#QNAN" becomes NaN and every other token
        /// must parse as a number.
        /// </summary>
        public void SetFittingValueXaxis(string strArray, long _nLen)
        {
            m_dFittingValueX = new double[_nLen];
            string[] strTemp;
            string[] chDelim = { " " };
            strTemp = strArray.Split(chDelim, StringSplitOptions.RemoveEmptyEntries);
            for (long j = 0; j < _nLen; j++)
            {
                if (strTemp[j].Contains("#QNAN"))
                {
                    m_dFittingValueX[j] = System.Double.NaN;
                }
                else
                {
                    m_dFittingValueX[j] = Convert.ToDouble(strTemp[j], CultureInfo.InvariantCulture);
                }
            }
        }

    }
}
