#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;

using Xceed.Chart.Core;
using Xceed.Chart;
using Xceed.Chart.Utilities;

#endregion

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
        Chart m_Chart;
        LineSeries[] m_Line;
        BarSeries[] m_Bar;
        AreaSeries[] m_Area;
        PointSeries[] m_Point;

        bool m_bIsControlP;
        bool m_bIsControlChart;

        bool m_bUseYMinMax;
        bool m_bUseXMinMax;
        double m_dYMin;
        double m_dYMax;
        double m_dXMin;
        double m_dXMax;

        bool m_bIs2DCluster;
        bool m_bIs3DCluster;
        bool m_bIs2DLineNP;
        bool m_bIs3DLineNP;

        bool m_bShowValue;
        bool m_bShowLegend;
        
        int m_nRowSelected;
        int m_nColSelected;
        string m_strRowStart;
        string m_strColStart;
        long m_nRows = 0;
        long m_nCols = 0;

        double[,] dMatrix;

        string m_strRowName;
        string m_strColName;
        string m_strYaxisName;
        string m_strChartTitle;
        string m_strChartType;

        double m_dTBaseValue;
        double[] m_VecTInputDownside;
        double[] m_VecTOutputDownside;
        double[] m_VecTInputUpside;
        double[] m_VecTOutputUpside;
        string[] m_VecTInputNames;

        ArrayList m_BWVariables;
        bool m_bIsBWShow;

        ToolTip UserDefineControlTp;
        private System.ComponentModel.IContainer components;
        private Xceed.Chart.ChartControl chartControl;
        public Xceed.Chart.ChartToolbarControl nChartToolbarControl1;
        private System.Windows.Forms.GroupBox groupBox_Charts;
        private System.Windows.Forms.CheckBox checkBox_ShowLegend;
        private System.Windows.Forms.CheckBox checkBox_ShowValue;
        private System.Windows.Forms.CheckBox checkBox_ArrangeByColumn;
        private System.Windows.Forms.Button button_Label;
        private System.Windows.Forms.Button button_Legend;

        public AldaLixControl()
		{
            InitializeComponent();

            m_nRowSelected = -1;
            m_nColSelected = -1;
            m_strRowStart = "";
            m_strColStart = "";

            m_nRows = 0;
            m_nCols = 0;

            m_strRowName = "";
            m_strColName = "";
            m_strYaxisName = "";
            m_strChartTitle = "";
            m_strChartType = "";

            m_bUseYMinMax = false;
            m_bUseXMinMax = false;

            m_bIsControlChart = false;

            m_bIs2DCluster = false;
            m_bIs3DCluster = false;


            UserDefineControlTp = new ToolTip();
            UserDefineControlTp.SetToolTip(this.button_Label, "Show / Hide Data Labels");
            UserDefineControlTp.SetToolTip(this.button_Legend, "Show / Hide Legends");
            UserDefineControlTp.Active = true;


            m_bIsBWShow = false;

        }

        public void SetSize(int X, int Y)
        {
            this.groupBox_Charts.Size = new System.Drawing.Size(X, Y);
            this.chartControl.Size    = new System.Drawing.Size(X - 9, Y - 57);
        }

        public void SetChartData(string strMatrix, long _nRows, long _nCols)
        {
            dMatrix = new double[_nRows, _nCols];

            string[] strRows;

            char[] delimiterChars1 = { ';' };
            strRows = strMatrix.Split(delimiterChars1,  StringSplitOptions.RemoveEmptyEntries);

            for (long i = 0; i < _nRows; i++)
            {
                string[] strCols;
                string[] delimiterChars = { " " };

                strCols = strRows[i].Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                for (long j = 0; j < _nCols; j++)
                {
                    if( strCols[j].Contains("#QNAN"))
                        dMatrix[i, j] = double.NaN;
                    else
                        dMatrix[i, j] = System.Convert.ToDouble(strCols[j], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            m_nRows = _nRows;
            m_nCols = _nCols;
        }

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

        public void SetChartTitle(string _ChartTitle)
        {
            m_strChartTitle = _ChartTitle;
        }

        public void SetStrChartType(string _ChartType)
        {
            m_strChartType = _ChartType;
        }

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

        public void SetShowValue( bool bShow )
        {
            m_bShowValue = bShow;
        }
      
        public void SetShowLegend( bool bShow )
        {
            m_bShowLegend = bShow;
        }

        public void SetYaxisMinMax(bool bUseY, double dMin, double dMax)
        {
            m_bUseYMinMax = bUseY;
            m_dYMin = dMin;
            m_dYMax = dMax;
        }

        public void SetXaxisMinMax(bool bUseX, double dMin, double dMax)
        {
            m_bUseXMinMax = bUseX;
            m_dXMin = dMin;
            m_dXMax = dMax;
        }

        public void SetChartType(bool bIsControlType, bool bIsPControl)
        {
            m_bIsControlChart = bIsControlType;
            m_bIsControlP = bIsPControl;
        }

        public void SetTornadoBaseValue(double dValue)
        {
            m_dTBaseValue = dValue;
        }

        public void SetTornadoInputDownside(string strInputDownside, int nLen)
        {
            m_VecTInputDownside = new double[nLen];

            string[] strVec;
            string[] delimiterChars = { " " };
            strVec = strInputDownside.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (long i = 0; i < nLen; i++)
            {
                if (strVec[i].Contains("#QNAN"))
                    m_VecTInputDownside[i] = double.NaN;
                else
                    m_VecTInputDownside[i] = System.Convert.ToDouble(strVec[i], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public void SetTornadoOutputDownside(string strOutputDownside, int nLen)
        {
            m_VecTOutputDownside = new double[nLen];

            string[] strVec;
            string[] delimiterChars = { " " };
            strVec = strOutputDownside.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (long i = 0; i < nLen; i++)
            {
                if (strVec[i].Contains("#QNAN"))
                    m_VecTOutputDownside[i] = double.NaN;
                else
                    m_VecTOutputDownside[i] = System.Convert.ToDouble(strVec[i], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public void SetTornadoInputUpside(string strInputUpside, int nLen)
        {
            m_VecTInputUpside = new double[nLen];

            string[] strVec;
            string[] delimiterChars = { " " };
            strVec = strInputUpside.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (long i = 0; i < nLen; i++)
            {
                if (strVec[i].Contains("#QNAN"))
                    m_VecTInputUpside[i] = double.NaN;
                else
                    m_VecTInputUpside[i] = System.Convert.ToDouble(strVec[i], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public void SetTornadoOutputUpside(string strOutputUpside, int nLen)
        {
            m_VecTOutputUpside = new double[nLen];

            string[] strVec;
            string[] delimiterChars = { " " };
            strVec = strOutputUpside.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (long i = 0; i < nLen; i++)
            {
                if (strVec[i].Contains("#QNAN"))
                    m_VecTOutputUpside[i] = double.NaN;
                else
                    m_VecTOutputUpside[i] = System.Convert.ToDouble(strVec[i], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public void SetTornadoPrecedentsName(string strPrecedentNames, int nLen)
        {
            string[] delimiterChars = { "::" };
            m_VecTInputNames = strPrecedentNames.Split(delimiterChars, nLen, StringSplitOptions.RemoveEmptyEntries);
        }

        public bool ShowChart()
        {
            m_bIsBWShow = false;
            button_Label.Enabled = true;

            ChartToolbarButtonsArray buttonsConfig = new ChartToolbarButtonsArray(this.nChartToolbarControl1);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ZoomIn);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.RotateLeft);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Save);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Print);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Print);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ImageExport);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Wizard);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Wizard);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Wizard);
            buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.nChartToolbarControl1.ButtonsConfig = buttonsConfig;

            this.InitChart();
            return true;
        }

        private void SetLabelShowValue(string aValue) { checkBox_ShowValue.Text = aValue; }
        private void SetLabelShowLegend(string aValue) { checkBox_ShowLegend.Text = aValue; }

        void InitChart()
        {
            this.chartControl.Clear();

            if( m_strChartType == "Tornado")
            {
                this.ChartTornado(m_dTBaseValue, m_VecTInputDownside, m_VecTOutputDownside, m_VecTInputUpside, m_VecTOutputUpside);
                return;
            }
            else
            {
                bool bArrangeV = true;

                if (bArrangeV == true)
                {
                    double[] dRow = new double[m_nRows];
                    for (int i = 0; i < m_nRows; i++)
                    {
                        dRow[i] = i;
                    }

                    double[] dCol = new double[m_nCols];
                    if (m_bIsControlChart)
                    {
                        for (int j = 0; j < m_nCols; j++)
                        {
                            dCol[j] = j + 1;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < m_nCols; j++)
                        {
                            dCol[j] = j;
                        }
                    }

                    if (checkBox_ArrangeByColumn.Checked)
                    {
                        double[,] dTempMatrix = new double[m_nCols, m_nRows];
                        for (int i = 0; i < m_nCols; i++)
                        {
                            for (int j = 0; j < m_nRows; j++)
                            {
                                dTempMatrix[i, j] = dMatrix[j, i];
                            }
                        }

                        switch (m_strChartType)
                        {
                            case "Standard 2D Line with Points":
                                this.ChartStandard2DLineShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Line with Points":
                                this.ChartStandard3DLineShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Line":
                                this.ChartStandard2DLineNPShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Line":
                                this.ChartStandard3DLineNPShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Stacked 2D Bar":
                                this.ChartStacked2DBarShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Stacked 3D Bar":
                                this.ChartStacked3DBarShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Scatter":
                                this.ChartStandard2DScatterShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Scatter":
                                this.ChartStandard3DScatterShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Bar":
                                this.ChartStandard2DBarShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Bar":
                                this.ChartStandard3DBarShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Cluster Bar":
                                this.ChartClusterBarShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Area":
                                this.ChartStandard2DAreaShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Area":
                                this.ChartStandard3DAreaShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Point":
                                this.ChartStandard2DPointShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard 3D Point":
                                this.ChartStandard3DPointShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;

                            case "Standard QQ Normal":
                                double[] dX = new double[m_nRows];
                                double[] dY = new double[m_nRows];
                                for (int i = 0; i < m_nRows; i++)
                                {
                                    dX[i] = dMatrix[i, 0];
                                    dY[i] = dMatrix[i, 1];
                                }

                                this.ChartStandard2DQQShow(m_nRows, dX, dY, m_strColName, m_strRowName);
                                break;

                            case "Regression Through Origin":
                                double[] dRTOX = new double[m_nRows];
                                double[] dRTOY = new double[m_nRows];
                                double[] dRTOZ = new double[m_nRows];
                                for (int i = 0; i < m_nRows; i++)
                                {
                                    dRTOX[i] = dMatrix[i, 0];
                                    dRTOY[i] = dMatrix[i, 1];
                                    dRTOZ[i] = dMatrix[i, 2];
                                }
                                this.ChartRegressionThroughOriginShow(m_nRows, dRTOX, dRTOY, dRTOZ, m_strColName, m_strRowName);
                                break;

                            case "Standard 2D Pareto":
                                this.ChartStandard2DParetoShow(m_nRows, dTempMatrix, m_strColName);
                                break;

                            case "Standard 3D Pareto":
                                this.ChartStandard3DParetoShow(m_nRows, dTempMatrix, m_strColName);
                                break;

                            default:
                                this.ChartStandard2DLineShow(m_nCols, m_nRows, dCol, dRow, dTempMatrix,
                                    m_nColSelected, m_nRowSelected, m_strColStart, m_strRowStart, m_strColName, m_strRowName);
                                break;
                        }
                    }
                    else
                    {
                        switch (m_strChartType)
                        {
                            case "Standard 2D Line with Points":
                                this.ChartStandard2DLineShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Line with Points":
                                this.ChartStandard3DLineShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Line":
                                this.ChartStandard2DLineNPShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Line":
                                this.ChartStandard3DLineNPShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Stacked 2D Bar":
                                this.ChartStacked2DBarShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Stacked 3D Bar":
                                this.ChartStacked3DBarShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Scatter":
                                this.ChartStandard2DScatterShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Scatter":
                                this.ChartStandard3DScatterShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Bar":
                                this.ChartStandard2DBarShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Bar":
                                this.ChartStandard3DBarShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Cluster Bar":
                                this.ChartClusterBarShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Area":
                                this.ChartStandard2DAreaShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Area":
                                this.ChartStandard3DAreaShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Point":
                                this.ChartStandard2DPointShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard 3D Point":
                                this.ChartStandard3DPointShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;

                            case "Standard QQ Normal":
                                double[] dX = new double[m_nCols];
                                double[] dY = new double[m_nCols];
                                for (int i = 0; i < m_nCols; i++)
                                {
                                    dX[i] = dMatrix[0,i] ;
                                    dY[i] = dMatrix[1,i] ;
                                }
                                this.ChartStandard2DQQShow(m_nCols, dX, dY, m_strRowName, m_strColName);
                                break;

                            case "Regression Through Origin":
                                double[] dRTOX = new double[m_nCols];
                                double[] dRTOY = new double[m_nCols];
                                double[] dRTOZ = new double[m_nCols];
                                for (int i = 0; i < m_nCols; i++)
                                {
                                    dRTOX[i] = dMatrix[0, i];
                                    dRTOY[i] = dMatrix[1, i];
                                    dRTOZ[i] = dMatrix[2, i];
                                }
                                this.ChartRegressionThroughOriginShow(m_nCols, dRTOX, dRTOY, dRTOZ, m_strRowName, m_strColName);
                                break;

                            case "Standard 2D Pareto":
                                this.ChartStandard2DParetoShow(m_nCols, dMatrix, m_strRowName);
                                break;

                            case "Standard 3D Pareto":
                                this.ChartStandard3DParetoShow(m_nCols, dMatrix, m_strRowName);
                                break;

                            default:
                                this.ChartStandard2DLineShow(m_nRows, m_nCols, dRow, dCol, dMatrix,
                                    m_nRowSelected, m_nColSelected, m_strRowStart, m_strColStart, m_strRowName, m_strColName);
                                break;
                        }
                    }
                }
            }


            if (m_bUseYMinMax)
            {
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMax = false;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.Min = m_dYMin;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = m_dYMax;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.RoundToTickMin = false;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.RoundToTickMax = false;
            }
            else
            {
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = true;
                this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMax = true;
            }

            if (m_bUseXMinMax)
            {
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMin = false;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMax = false;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.Min = m_dXMin;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.Max = m_dXMax;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMin = false;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMax = false;
            }
            else
            {
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMin = true;
                this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMax = true;
            }


            this.chartControl.Refresh();


        }

        private void ChartStandard2DLineNPShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
        {
            m_bIs2DLineNP = true;
            this.ChartStandard2DLineShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
            m_bIs2DLineNP = false;
        }
	}

}
