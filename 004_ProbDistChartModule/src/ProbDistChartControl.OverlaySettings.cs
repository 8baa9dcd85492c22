/*
 * Parses text matrices, legend lists and sensitivity vectors into fields of the chart control,
 * then rebuilds an Xceed chart from those fields. Callers first pass data through the setters
 * (overlay values, legends, decimals, sensitivity vectors), then call ShowChart, which configures
 * the toolbar and runs InitChart. InitChart clears the chart, fills default row and column
 * coordinates, picks a drawing routine from m_strChartType and m_nChartItselfType, and adds
 * optional percentile marker lines on the X axis. The 2D CDF line routine turns each overlay row
 * into one coloured line series against a fixed 0 to 1 value axis, and builds X labels spanning
 * every row's X range.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
namespace ProbDistChartModule
{
	public partial class ProbDistChartControl : UserControl
	{
		/// <summary>
		/// Rows are split on ';' and values within a row on spaces; strMatrix gives the plotted
		/// values and strMatrixX the matching X positions, in the same shape. Example: "0.1 0.5;0.2
		/// 0.9" with 2 rows and 2 columns gives dOverlay[1,1]=0.9. Invariant culture makes '.' the
		/// decimal separator whatever the UI locale is. Fewer tokens than _nRows or _nCols throws
		/// IndexOutOfRangeException; extra tokens are ignored.
		/// </summary>
		public void SetOverlayData(String strMatrix, String strMatrixX,long _nRows, long _nCols)
		{
			dOverlay=new double[_nRows,_nCols];
			dOverlayX=new double[_nRows,_nCols];

			//获取流入的数据
			string [] strRow=new string[_nRows];
			string [] strRowX=new string[_nRows];
			// Split replaces the arrays allocated above, so their length is the number of
			// non-empty rows, not _nRows; repeated ';' never yields an empty row.
			strRow=strMatrix.Split(new Char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
			strRowX=strMatrixX.Split(new Char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
			for(long i=0;i<_nRows;i++)
			{
				string [] strCol=new string[_nCols];
				string [] strColX=new string[_nCols];
				strCol=strRow[i].Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
				strColX=strRowX[i].Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
				for(long j=0;j<_nCols;j++)
				{
					// A "#QNAN" token in either matrix sets both cells to NaN, so an X and its
					// value are always missing together.
					if(strCol[j].Contains("#QNAN")||strColX[j].Contains("#QNAN"))
					{
						dOverlay[i,j]=Double.NaN;
						dOverlayX[i,j]=Double.NaN;
					}
					else
					{
						dOverlay[i,j]=Convert.ToDouble(strCol[j], CultureInfo.InvariantCulture);
						dOverlayX[i,j]=Convert.ToDouble(strColX[j], CultureInfo.InvariantCulture);
					}
				}
			}

			// The arrays are replaced before parsing starts, but these counts change only after
			// every cell parsed; a parse exception leaves new arrays paired with the old counts.
			nOverlayRows=_nRows;
			nOverlayCols=_nCols;
		}

		/// <summary>
		/// Builds a standard fixed-point format such as "F3" from 3, so X axis labels show 1.23456
		/// as "1.235".
		/// </summary>
		public void SetXDecimals(Int32 _nDecimals)
		{
			m_nDecimals=_nDecimals;
			m_strDecimals="F";
			m_strDecimals+=m_nDecimals.ToString();
		}
		public Int32 GetXDecimals()
		{
			return m_nDecimals;
		}

		/// <summary>
		/// Expects at least nLen space-separated numbers; "#QNAN" tokens become NaN and fewer
		/// tokens throw IndexOutOfRangeException.
		/// </summary>
		public void SetSensitivityNonLinearRankCorrelation(String strNRC, Int32 nLen)
		{
			m_VecSNonLinearRankCorrelation=new double[nLen];
			String[] strTemp;
			strTemp=strNRC.Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
			for(long i=0;i<nLen;i++)
			{
				if(strTemp[i].Contains("#QNAN"))
				{
					m_VecSNonLinearRankCorrelation[i]=Double.NaN;
				}
				else
				{
					m_VecSNonLinearRankCorrelation[i]=Convert.ToDouble(strTemp[i], CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// Same token rules as the rank correlation parser, stored in the contribution-to-variance
		/// vector.
		/// </summary>
		public void SetSensitivityContributionToVariance(String strNRC, Int32 nLen)
		{
			m_VecSContributionToVariancePercent=new double[nLen];
			String[] strTemp;
			strTemp=strNRC.Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
			for(long i=0;i<nLen;i++)
			{
				if(strTemp[i].Contains("#QNAN"))
				{
					m_VecSContributionToVariancePercent[i]=Double.NaN;
				}
				else
				{
					m_VecSContributionToVariancePercent[i]=Convert.ToDouble(strTemp[i], CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// Names are separated by "::"; the count nLen caps the result, so any further "::" stays
		/// inside the last entry. Example: "A::B::C" with nLen 2 gives "A" and "B::C". The result
		/// can be shorter than nLen.
		/// </summary>
		public void SetSensitivityVariableNames(String strPrecedentNames, Int32 nLen)
		{
			m_VecSTitleNames=new String[nLen];
			m_VecSTitleNames=strPrecedentNames.Split(new string[]{"::"},nLen, StringSplitOptions.RemoveEmptyEntries);
		}

		public void SetNonLinearRankCorrelationName(String _name)
		{
			m_strNonLinearRankCorrelation=_name;
		}
		public void SetContributionToVarianceName(String _name)
		{
			m_strContributionToVariance=_name;
		}

		public void SetOverlayLegend(String _Legends, long _nRows)
		{
			// The array from Split can hold fewer legends than rows; the 2D line chart pads it
			// before use.
			strOverlayLengend=_Legends.Split(new Char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// One token per row, separated by ';'; Convert.ToBoolean accepts "True" or "False" in any
		/// case and throws FormatException on other text.
		/// </summary>
		public void SetOverlayChartContinuousORDiscrete(String _Continuous, long _nRows)
		{
			bContinuous=new bool[_nRows];
			string[] tempContinous;
			tempContinous=_Continuous.Split(new Char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
			for(Int32 i=0; i<_nRows;i++)
			{
				bContinuous[i]=Convert.ToBoolean(tempContinous[i]);
			}
		}


		/// <summary>
		/// Returns true when drawing finishes; failures surface as exceptions from InitChart.
		/// </summary>
		public bool ShowChart()
		{

			ChartToolbarButtonsArray arr = new ChartToolbarButtonsArray( nChartToolbarControl1 );

			arr.Add( ChartToolbarButtons.RotateLeft );
			arr.Add( ChartToolbarButtons.RotateRight );
			arr.Add( ChartToolbarButtons.Separator );
			arr.Add( ChartToolbarButtons.Wizard );
			arr.Add( ChartToolbarButtons.Wizard );
			arr.Add( ChartToolbarButtons.Wizard );
			arr.Add( ChartToolbarButtons.Wizard );
			arr.Add( ChartToolbarButtons.ImageBorder );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.BackgroundFillEffect );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.Separator );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.ChartEditor );
			arr.Add( ChartToolbarButtons.Separator );
			arr.Add( ChartToolbarButtons.PredefinedLightScheme );
			arr.Add( ChartToolbarButtons.IncreaseChartWidth );
			arr.Add( ChartToolbarButtons.DecreaseChartWidth );
			arr.Add( ChartToolbarButtons.IncreaseChartHeight );
			arr.Add( ChartToolbarButtons.Separator );
			arr.Add( ChartToolbarButtons.DecreaseChartHeight );
			arr.Add( ChartToolbarButtons.IncreaseChartDepth );
			arr.Add( ChartToolbarButtons.DecreaseChartDepth );
			arr.Add( ChartToolbarButtons.Separator );

			// The button list takes effect only once it is assigned to the toolbar.
			nChartToolbarControl1.ButtonsConfig = arr;

			InitChart();

			return true;
		}

		void UpdateControlCaption()
		{

		}

		private void InitChart()
		{
			// Clearing first makes each call rebuild from the current fields instead of adding to
			// the previous drawing.
			chartControl.Clear();
			chartControl.Charts[0].Axis(StandardAxis.PrimaryY).SetMajorShowAtWall( ChartWallType.Floor, false );
			chartControl.Charts[0].Axis(StandardAxis.PrimaryY).SetMinorShowAtWall( ChartWallType.Floor, false );

			int i;
			// Missing or too-short row coordinates fall back to indices, e.g. m_nRows=4 gives
			// {0,1,2,3}.
			if (m_dRowValue == null || m_dRowValue.Length==0 || m_dRowValue.Length<m_nRows)
			{
				m_dRowValue=new double[m_nRows];

				for(i=0;i<m_nRows;i++)
				{
					m_dRowValue[i]=i;
				}
			}

			// The percentile lines below read m_dColValue[0] and m_dColValue[m_nCols-1], so the
			// fallback guarantees both exist when m_nCols is positive.
			if (m_dColValue == null || m_dColValue.Length==0|| m_dColValue.Length<m_nCols)
			{
				m_dColValue=new double[m_nCols];
				for(i=0;i<m_nCols;i++)
				{
					m_dColValue[i]=i;
				}
			}

			bool bValue=true;
			if(bValue)
			{
				// dMatrix must hold at least m_nRows by m_nCols cells or the copy throws.
				double[,] dValue=new double[m_nRows,m_nCols];

				//Copy dMatrix.
				for (int  m=0;m<m_nRows;m++)
				{
					for (int n=0;n<m_nCols;n++)
					{
						dValue[m,n]=dMatrix[m,n];
					}
				}
				// The type string must match exactly; an unknown type or item number draws nothing
				// and leaves the cleared chart. The overlay routines read the counts set by
				// SetOverlayData.
				switch  (m_strChartType)
				{
					case "Multiple CDF Overlay":
						switch(this.m_nChartItselfType)
						{
							case 0:
								ChartMultipleCDFOverlay2DAreaShow(nOverlayRows,nOverlayCols);
								break;
							case 1:
								ChartMultipleCDFOverlay3DAreaShow(nOverlayRows,nOverlayCols);
								break;
							case 2:
								ChartMultipleCDFOverlay2DBarShow(nOverlayRows,nOverlayCols);
								break;
							case 3:
								ChartMultipleCDFOverlay3DBarShow(nOverlayRows,nOverlayCols);
								break;
							case 4:
								ChartMultipleCDFOverlay2DLineShow(nOverlayRows,nOverlayCols);
								break;
							case 5:
								ChartMultipleCDFOverlay3DLineShow(nOverlayRows,nOverlayCols);
								break;
						}
						break;
					case "Multiple PDF Overlay":
						switch (this.m_nChartItselfType)
						{
							case 0:
								ChartMultiplePDFOverlay2DAreaShow(nOverlayRows,nOverlayCols);
								break;
							case 1:
								ChartMultiplePDFOverlay3DAreaShow(nOverlayRows,nOverlayCols);
								break;
							case 2:
								ChartMultiplePDFOverlay2DBarShow(nOverlayRows,nOverlayCols);
								break;
							case 3:
								ChartMultiplePDFOverlay3DBarShow(nOverlayRows,nOverlayCols);
								break;
							case 4:
								ChartMultiplePDFOverlay2DLineShow(nOverlayRows,nOverlayCols);
								break;
							case 5:
								ChartMultiplePDFOverlay3DLineShow(nOverlayRows,nOverlayCols);
								break;
							case 6:
								ChartMultiplePDFOverlay2DMixedShow(nOverlayRows,nOverlayCols);
								break;
						}
						break;
					default:
						break;
				}
			}


			//for Max and Min value of Percentile
			AxisConstLine axExConstLineLeft;
			double XLeftPercentile;
			// m_dLeft is clamped into [m_dMin, m_dMax] and written back to the field, so the clamp
			// persists across redraws.
			if(m_bLeft)
			{
				if(m_dLeft<m_dMin)
				{
					m_dLeft=m_dMin;
				}
				else if(m_dLeft>m_dMax)
				{
					m_dLeft=m_dMax;
				}

				axExConstLineLeft = m_Chart.Axis(StandardAxis.PrimaryX).ConstLines.Add();
				axExConstLineLeft.LineProperties.Color=Color.RoyalBlue;
				axExConstLineLeft.LineProperties.Width=3;

				// On a category axis the value becomes a point index: with 11 columns spanning 0
				// to 50 and m_dMin 0, the scale is 10/50=0.2 and m_dLeft 20 maps to 4.
				XLeftPercentile=(m_nCols-1)/(m_dColValue[m_nCols-1]-m_dColValue[0]);
				axExConstLineLeft.Value=(m_dLeft-m_dMin)*XLeftPercentile;
				// On a numeric X axis (several curves) the line sits at the value itself.
				if(m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode==AxisScaleMode.Numeric)
					axExConstLineLeft.Value=m_dLeft;

				// With begin/end limits off, the line runs across the whole plot.
				axExConstLineLeft.EnableBeginEnd = false;
			}
			AxisConstLine axExConstLineRight;
			double XRightPercentile;
			if(m_bRight)
			{
				// The right marker is clamped to the first and last column values and then mapped
				// with the same index scale as the left one.
				if(m_dRight<m_dColValue[0])
				{
					m_dRight=m_dColValue[0];
				}
				else if(m_dRight>m_dColValue[m_nCols-1])
				{
					m_dRight=m_dColValue[m_nCols-1];
				}

				axExConstLineRight = m_Chart.Axis(StandardAxis.PrimaryX).ConstLines.Add();
				axExConstLineRight.LineProperties.Color=Color.DarkOrchid;
				axExConstLineRight.LineProperties.Width=3;

				XRightPercentile=(m_nCols-1)/(m_dColValue[m_nCols-1]-m_dColValue[0]);
				axExConstLineRight.Value=(m_dRight-m_dMin)*XRightPercentile;
				// On a numeric X axis (several curves) the line sits at the value itself.
				if(m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode==AxisScaleMode.Numeric)
					axExConstLineRight.Value=m_dRight;

				axExConstLineRight.EnableBeginEnd = false;
			}

			// Repaints once the series and marker lines are all in place.
			chartControl.Refresh();

		}

		/// <summary>
		/// nCDFNum is the number of curves (overlay rows) and nCDFVar the number of points in each;
		/// needs nCDFVar at least 1 and strOverlayLengend set. Fills m_LineOverlay and lists
		/// 1-based curve numbers in comboBox2.
		/// </summary>
		private void ChartMultipleCDFOverlay2DLineShow(long nCDFNum,long nCDFVar)
		{
			// Enable or disable the controls
			comboBox1.Enabled=false;
			button_BarColor.Enabled=false;
			button_Line.Enabled=true;
			comboBox2.Enabled=true;

			chartControl.Background.FillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant1, System.Drawing.Color.White, System.Drawing.Color.White );

			m_Chart = chartControl.Charts[ 0 ];
			// InitChart's Clear gives a new chart of the default size, so each draw widens it by
			// the same amount.
			m_Chart.Width +=160;
			m_Chart.Height +=30;

			// Add the title label.
			ChartLabel label = chartControl.Labels.AddHeader( m_strChartTitle );
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = System.Drawing.Color.Navy ;
			label.TextProps.HasShadow = true;

			label.TextProps.HorizontalAlign =HorizontalAlign.Left;
			label.TextProps.VerticalAlign =VerticalAlign.Center;

			label.TextProps.ShadowOffsetY =3;
			label.TextProps.OffsetX =347;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.Orthogonal );

			//Hide depth axis
			m_Chart.Axis(StandardAxis.Depth).Visible = false;

			//set auto scale mode
			if(nCDFNum>1)
			{
				// Several curves may have different X values, so a numeric axis plots each at its
				// own X (UseXValues is set to match below); a single curve is drawn as categories.
				m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode=AxisScaleMode.Numeric;
			}
			else
			{
				m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode=AxisScaleMode.Dimension;
			}

			//set walls
			m_Chart.Wall( ChartWallType.Floor ).Visible = false;
			m_Chart.Wall( ChartWallType.Back ).Visible = false;
			m_Chart.Wall( ChartWallType.Right ).Visible = false;

			m_Chart.Wall( ChartWallType.Floor ).Width = 0;
			m_Chart.Wall( ChartWallType.Back ).Width = 0;
			m_Chart.Wall( ChartWallType.Right ).Width = 0;

			((AxisScale)m_Chart.Axis( StandardAxis.PrimaryY ).NumericScale).MinorTickCount = 3;
			((AxisScale)m_Chart.Axis( StandardAxis.PrimaryX ).NumericScale).MinorTickCount = 3;

			//Hide primary Y axis
			m_Chart.Axis(StandardAxis.PrimaryY).Visible=false;

			//Add custom value axix, to replace primary axix.
			Axis axValue = m_Chart.Axes.AddCustomAxis( AxisOrientation.Vertical, AxisPredefinedPosition.FrontRight );

			//Modify the axis's style
			axValue.Border.Color = Color.DarkGreen;
			axValue.InnerTickLine.Color = Color.DarkGreen;
			axValue.OuterTickLine.Color = Color.DarkGreen;
			axValue.Text.Color = Color.DarkGreen;
			axValue.TitleText.Color = Color.DarkGreen;
			axValue.Title = m_strPDFaxisName;

			//Config the axis's scale
			((AxisScale)axValue.NumericScale).AutoLabels = false;
			((AxisScaleValue)axValue.NumericScale).AutoMax = false;
			((AxisScaleValue)axValue.NumericScale).AutoMin = false;
			((AxisScaleValue)axValue.NumericScale).Max = 1;
			((AxisScaleValue)axValue.NumericScale).Min = 0;
			((AxisScaleValue)axValue.NumericScale).RoundToTickMax = true;
			((AxisScaleValue)axValue.NumericScale).RoundToTickMin = true;
			((AxisScaleValue)axValue.NumericScale).MaxTickCount = 11;
			((AxisScale)axValue.NumericScale).MinorTickCount = 0;
			// Fixed labels 0.0 to 1.0 in steps of 0.1; "F1" rounds 0.1*3=0.30000000000000004 to
			// "0.3", using the current culture's decimal separator.
			for(int i=0;i<11;i++)
			{
				double x=0.1*i;
				string m=x.ToString("F1");
				axValue.Labels.Add(m);
			}

			// 0 hides grid lines, 1 shows major lines only, and any other value shows major and
			// minor lines.
			if(m_nShowGridLines==0)
			{
				axValue.SetMajorShowAtWall( ChartWallType.Floor, false );
				axValue.SetMinorShowAtWall( ChartWallType.Floor, false );

				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, false );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, false );

			}
			else if(m_nShowGridLines==1)
			{
				axValue.SetMajorShowAtWall( ChartWallType.Floor, true );
				axValue.SetMinorShowAtWall( ChartWallType.Floor, false );

				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, false );

			}
			else
			{
				axValue.SetMajorShowAtWall( ChartWallType.Floor, true );
				axValue.SetMinorShowAtWall( ChartWallType.Floor, true );

				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, true );

			}

			//Add one line series per CDF
			m_LineOverlay=new LineSeries[nCDFNum];

			comboBox2.Items.Clear();
			// Padding adds null slots, which the loop below names "" and never uses as a point
			// label.
			if(strOverlayLengend.Length<nCDFNum)
			{
				if(strOverlayLengend.Length==0)
				{
					strOverlayLengend=new string[nCDFNum];
				}
				else
				{
					string[] tempLengend=new string[nCDFNum];
					for(int i=0;i<strOverlayLengend.Length;i++)
					{
						tempLengend[i]=strOverlayLengend[i];
					}
					strOverlayLengend=tempLengend;
				}
			}

			//Initial Min Value and Max calue
			double dMaxAtTemp=0;
			double dMinAtTemp=0;
			for(long i=0;i<nCDFNum;i++)
			{
				m_LineOverlay[i] = (LineSeries)m_Chart.Series.Add( SeriesType.Line );

				if(strOverlayLengend[i]!=null)
				{
					m_LineOverlay[i].Name =strOverlayLengend[i];
				}
				else
				{
					m_LineOverlay[i].Name ="";
				}

				if(m_bShowLegend)
				{
					m_LineOverlay[i].Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
					m_LineOverlay[i].Legend.Mode = SeriesLegendMode.None;
				}

				// Colours repeat every 11 curves, so the twelfth curve (i=11) is green again.
				switch (i%11)
				{
					case (0):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.Green;
						break;
					case (1):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.DarkOrchid;
						break;
					case (2):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.Red;
						break;
					case (3):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.SkyBlue;
						break;
					case (4):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.DarkGreen;
						break;
					case (5):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.Black;
						break;
					case (6):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.Tomato;
						break;
					case (7):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.SlateGray;
						break;
					case (8):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.YellowGreen;
						break;
					case (9):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.DarkRed;
						break;
					case (10):
						m_LineOverlay[i].LineBorder.Color=System.Drawing.Color.Blue;
						break;
					default:
						break;
				}
				m_LineOverlay[i].LineBorder.Width=2;

				//Show center decorator
				if(m_bShowCenterLengend)
				{
					m_LineOverlay[i].DataLabels.Format = "<label>";

				}
				else
				{
					m_LineOverlay[i].DataLabels.Format = "<value>";
				}

				long nCDF=nCDFVar;

				//Values for center label
				double dCenterSumTemp=0;

				//Max Value
				double dMaxValue=0;
				long nMaxIndex=0;

				//Min Value
				double dMinValue=0;
				long nMinIndex=0;

				// Integer division picks the middle point: 7 points give index 3.
				long nShowCenterValueIndex=nCDF/2;
				double dMiddle=dOverlay[i,nShowCenterValueIndex];

				// Picks the one point that carries the curve name. A flat curve, or one whose
				// maximum and minimum sit at its two ends, uses the middle index; an interior peak
				// above both ends uses the peak index, else an interior trough below both ends
				// uses the trough index. Example: 0.1 0.5 0.9 0.3 labels index 2. If no case
				// matches, index 0 is used, and NaN values fail every comparison.
				if(m_bShowCenterLengend)
				{
					for(long j=0;j<nCDF;j++)
					{
						if(j==0)
						{
							nMaxIndex=0;
							dMaxValue=dOverlay[i,0];

							nMinIndex=0;
							dMinValue=dOverlay[i,0];
						}
						else
						{
							if(dMaxValue<dOverlay[i,j])
							{
								dMaxValue=dOverlay[i,j];
								nMaxIndex=j;
							}
							if(dMinValue>dOverlay[i,j])
							{
								dMinValue=dOverlay[i,j];
								nMinIndex=j;
							}
						}
					}
					if(dMaxValue==dMinValue && dMinValue==dMiddle)
					{
						dCenterSumTemp=nShowCenterValueIndex;
					}
					else if(dMaxValue==dOverlay[i,0] && dMinValue==dOverlay[i,nCDF-1])  //Case:I
					{
						dCenterSumTemp=nShowCenterValueIndex;
					}
					else if(dMaxValue==dOverlay[i,nCDF-1] && dMinValue==dOverlay[i,0])  //Case:J
					{
						dCenterSumTemp=nShowCenterValueIndex;
					}
					else if(dMaxValue>dOverlay[i,nCDF-1] && dMaxValue>dOverlay[i,0])  //Case:K
					{
						dCenterSumTemp=nMaxIndex;
					}
					else if(dMinValue<dOverlay[i,nCDF-1] && dMinValue<dOverlay[i,0])  //Case:L
					{
						dCenterSumTemp=nMinIndex;
					}
				}

				for(long j=0;j<nCDF;j++)
				{
					// Only the chosen point gets the curve name; every other point gets an empty
					// label, so "<label>" prints nothing there.
					if(m_bShowCenterLengend&&j==dCenterSumTemp&&strOverlayLengend[i]!=null)
					{
						m_LineOverlay[i].AddXY(dOverlay[i,j],dOverlayX[i,j], strOverlayLengend[i]);

					}
					else
					{
						m_LineOverlay[i].AddXY(dOverlay[i,j],dOverlayX[i,j], "");
					}

				}

				if(m_bShowValue ||m_bShowCenterLengend)
				{
					//Values label every nInterval-th point (below); the curve name labels its centre point
					m_LineOverlay[i].DataLabels.Mode = DataLabelsMode.Every;
				}
				else
				{
					m_LineOverlay[i].DataLabels.Mode = DataLabelsMode.None;
				}
				if(m_bShowCenterLengend)
				{
					m_LineOverlay[i].DataLabels.Text.Backplane.HasShadow=false;
					// The name label takes its curve's colour so overlapping curves stay
					// distinguishable.
					m_LineOverlay[i].DataLabels.Text.Color=m_LineOverlay[i].LineBorder.Color;
					m_LineOverlay[i].DataLabels.ArrowLine.Width=0;
					m_LineOverlay[i].DataLabels.Text.Backplane.Visible=false;
					m_LineOverlay[i].DataLabels.ArrowLength=10;
				}
				else if(m_bShowValue)
				{
					m_LineOverlay[i].DataLabels.Text.Backplane.HasShadow=false;
					m_LineOverlay[i].DataLabels.ArrowLine.Width=0;
					m_LineOverlay[i].DataLabels.Text.Backplane.Visible=false;
				}

				m_LineOverlay[i].InflateMargins = true;
				m_LineOverlay[i].Markers.Visible =false;

				// Series are bound to the custom 0 to 1 axis instead of the hidden primary Y axis.
				m_LineOverlay[i].DisplayOnAxis( StandardAxis.PrimaryY, false );
				m_LineOverlay[i].DisplayOnAxis( axValue.AxisId, true );

				if(nCDFNum > 1)
				{
					m_LineOverlay[i].UseXValues = true;
				}
				else
				{
					m_LineOverlay[i].UseXValues = false;
				}

				// The first and last X of each row serve as its extent; across rows the smallest
				// first X and largest last X are kept, e.g. rows spanning 1 to 5 and 2 to 8 give 1
				// and 8.
				double dMinTemp=dOverlayX[i,0];
				if(i==0)
				{
					dMinAtTemp=dMinTemp;
				}
				else
				{
					dMinAtTemp=dMinAtTemp<dMinTemp?dMinAtTemp:dMinTemp;
				}

				double dMaxTemp=dOverlayX[i,nCDF-1];
				if(i==0)
				{
					dMaxAtTemp=dMaxTemp;
				}
				else
				{
					dMaxAtTemp=dMaxAtTemp>dMaxTemp?dMaxAtTemp:dMaxTemp;
				}


				comboBox2.Items.Add(i+1);
			}

			// nLabels evenly spaced X labels run from the smallest to the largest X; with 1 and 8
			// and 8 points the labels are 1, 2, ... 8. Multiplying before dividing keeps this in
			// double arithmetic.
			int nLabels=(int)nCDFVar;

			m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(dMinAtTemp.ToString(m_strDecimals));
			for(int i=1;i<nLabels-1;i++)
			{
				m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((dMinAtTemp+(dMaxAtTemp-dMinAtTemp)*i/(nLabels-1)).ToString(m_strDecimals));
			}
			m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(dMaxAtTemp.ToString(m_strDecimals));

			// More than 150 points label every 18th point, fewer than 11 label every point, and
			// the rest every 6th; nInterval spaces the value labels the same way.
			int nInterval=1;
			if(nLabels>150)
			{
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks=false;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels=18;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks=18;

				((AxisScale)m_Chart.Axis( StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 15;
				nInterval=18;
			}
			else if(nLabels<11)
			{
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks=false;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels=1;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks=1;
				((AxisScale)m_Chart.Axis( StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 3;
				nInterval=1;
			}
			else
			{
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks=false;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels=6;
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks=6;

				((AxisScale)m_Chart.Axis( StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 5;
				nInterval=6;
			}

			//for showing value
			if(m_bShowValue)
			{
				// DrawEvery is set only for value labels; with just the curve name shown, every
				// point keeps a label, but all except one are empty.
				for(long i=0;i<nCDFNum;i++)
				{
					m_LineOverlay[i].DataLabels.DrawEvery = nInterval;
				}
			}
			((AxisScale)m_Chart.Axis( StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;

			//Hide the backplane of the legend and its grid lines
			chartControl.Legends[ 0 ].Backplane.Visible = false;
			// White zero-width lines hide the legend grid.
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Width = 0;

			// Selects the first curve; this throws if no curve was added.
			comboBox2.SelectedIndex=0;
			chartControl.Focus();
			chartControl.Refresh();

		}
	}
}
