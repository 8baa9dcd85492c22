using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Builds one star-point series per row of Matrix (iRow rows by iCol columns). nColSelected
		/// picks how X is plotted and labelled, and nRowSelected picks how each series is named.
		/// Matrix must hold at least iRow by iCol values.
		/// </summary>
		private void ChartStandard3DPointShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			FillEffect FillEffect = (FillEffect)chartControl.Background.FillEffect;

			// Both gradient ends are white, which gives a flat white background.
			FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);

			m_Chart = chartControl.Charts[0];

			// Adds 100 to the current width rather than setting a fixed value.
			m_Chart.Width = m_Chart.Width + 100.0f;
			m_Chart.Depth = 30;

			ChartLabel mainHeader = chartControl.Labels.AddHeader( m_strChartTitle );
			mainHeader.TextProps.Backplane.Visible = false;
			mainHeader.TextProps.Color = Color.Navy;
			mainHeader.TextProps.HasShadow = true;
			mainHeader.TextProps.HorizontalAlign = HorizontalAlign.Left;
			mainHeader.TextProps.VerticalAlign = VerticalAlign.Center;
			mainHeader.TextProps.ShadowOffsetY = 3;
			mainHeader.TextProps.OffsetX = 332;
			mainHeader.HorizontalMargin = 2f;
			mainHeader.VerticalMargin = 2f;            

			m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.Perspective );

			//3
			m_Chart.Axis( StandardAxis.Depth ).Visible = false;

			// -1 gives a numeric X axis fed by AddXY. Modes 0 to 4 give a category axis with
			// hand-made labels. Any other value leaves the scale unchanged and adds no data below.
			switch(nColSelected)
			{
				case -1:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Numeric;
					break;
				
				case 0:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
					break;
				
				case 1:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
					break;
				
				case 2:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
					break;
				
				case 3:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
					break;
				
				case 4:
					m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
					break;
			}

			//4
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Right).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;

			m_Chart.Axis( StandardAxis.PrimaryY ).Title = m_strYaxisName;


			string[] arrRowStartStr;
			string[] separatingChars = { "::" };
			// In mode -1, segment i names row i, so m_strRowName must hold at least iRow
			// "::"-separated parts. Otherwise arrRowStartStr[i] throws.
			arrRowStartStr = m_strRowName.Split(separatingChars, StringSplitOptions.None);


			m_Chart.Axis( StandardAxis.PrimaryX ).Title = strLegend;
			m_Point = new PointSeries[iRow];
			for( int i=0; i<iRow; i++ )
			{
				m_Point[i] = (PointSeries)m_Chart.Series.Add( SeriesType.Point );

				//5
				// 숫자일때는 Row앞에 의미도 문자(영문) 넣을 수 있도록 변환식 추가하여 Series이름 만듬.
				switch(nRowSelected)
				{
					case -1:
						m_Point[i].Name = arrRowStartStr[i];
						break;
					
					case 0:
						// Convert.ToInt64 throws FormatException on non-numeric text. Example:
						// strRowStart "5" with i = 2 gives "<strXName> 7".
						Int64 nRowValue = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + (nRowValue + i).ToString("F0");
						break;
					
					case 1:
						Int64 nLowerCase = Convert.ToInt64(strRowStart);
						// Row offsets map to 'A'..'Z' and wrap after 'Z'. Example: start 25 with i
						// = 1 gives 26 % 26 = 0, so 'A'.
						m_Point[i].Name = strXName + " " + Convert.ToChar((nLowerCase + i) % 26 + 65).ToString();
						break;
					
					case 2:
						int nMonth = Convert.ToInt32(strRowStart);
						// Index 0 is Jan. Example: start 11 with i = 2 gives 13 % 12 = 1, so Feb.
						// A negative start can give a negative remainder; no case then matches and
						// the name stays unset.
						switch( ( nMonth + i ) % 12 )
						{
							case 0:
								m_Point[i].Name = strXName + " " + "Jan.";
								break;
							
							case 1:
								m_Point[i].Name = strXName + " " + "Feb.";
								break;
							
							case 2:
								m_Point[i].Name = strXName + " " + "Mar.";
								break;
							
							case 3:
								m_Point[i].Name = strXName + " " + "Apr.";
								break;
							
							case 4:
								m_Point[i].Name = strXName + " " + "May.";
								break;
							
							case 5:
								m_Point[i].Name = strXName + " " + "Jun.";
								break;
							
							case 6:
								m_Point[i].Name = strXName + " " + "Jul.";
								break;
							
							case 7:
								m_Point[i].Name = strXName + " " + "Aug.";
								break;
							
							case 8:
								m_Point[i].Name = strXName + " " + "Sep.";
								break;
							
							case 9:
								m_Point[i].Name = strXName + " " + "Oct.";
								break;
							
							case 10:
								m_Point[i].Name = strXName + " " + "Nov.";
								break;
							
							case 11:
								m_Point[i].Name = strXName + " " + "Dec.";
								break;
						}
						break;
					
					case 3:
						int nDay = Convert.ToInt32(strRowStart);
						// Index 0 is Mon. Example: start 5 with i = 3 gives 8 % 7 = 1, so Tue. A
						// negative remainder matches no case.
						switch( ( nDay + i ) % 7 )
						{
							case 0:
								m_Point[i].Name = strXName + " " + "Mon.";
								break;
							
							case 1:
								m_Point[i].Name = strXName + " " + "Tue.";
								break;
							
							case 2:
								m_Point[i].Name = strXName + " " + "Wed.";
								break;
							
							case 3:
								m_Point[i].Name = strXName + " " + "Thu.";
								break;
							
							case 4:
								m_Point[i].Name = strXName + " " + "Fri.";
								break;
							
							case 5:
								m_Point[i].Name = strXName + " " + "Sat.";
								break;
							
							case 6:
								m_Point[i].Name = strXName + " " + "Sun.";
								break;
						}
						break;
					
					case 4:
						Int64 nRowValue2 = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + (nRowValue2 + i).ToString("F0");
						break;
				}

				//6
				m_Point[i].DataLabels.Format = "<value>";
				
				m_Point[i].PointStyle = PointStyle.Star;

				//7
				if( m_bShowValue )
				{
					m_Point[i].DataLabels.Mode = DataLabelsMode.Every;
					m_Point[i].DataLabels.Text.Backplane.Visible = false;
					// A zero-width arrow hides the connector between each label and its point.
					m_Point[i].DataLabels.ArrowLine.Width = 0;
				}
				else
				{
					m_Point[i].DataLabels.Mode = DataLabelsMode.None;
				}

				//8
				if( m_bShowLegend )
				{
						m_Point[i].Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
						m_Point[i].Legend.Mode = SeriesLegendMode.None;
				}
				
				//9
				m_Point[i].InflateMargins = true;

				//10
				switch(i%10)
				{
					case 0: //Blue
						m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
						m_Point[i].PointBorder.Color = Color.Blue;
						break;
					
					case 1: //DarkOrchid
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
						m_Point[i].PointBorder.Color = Color.DarkOrchid;
						break;
					
					case 2: //Red
						m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
						m_Point[i].PointBorder.Color = Color.Red;
						break;
					
					case 3: //SkyBlue
						m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
						m_Point[i].PointBorder.Color = Color.SkyBlue;
						break;
					
					case 4: //Green						
						m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
						m_Point[i].PointBorder.Color = Color.Green;
						break;
					
					case 5: //Black
						m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
						m_Point[i].PointBorder.Color = Color.Black;
						break;
					
					case 6: //Tomato
						m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
						m_Point[i].PointBorder.Color = Color.Tomato;
						break;
					
					case 7: //SlateGray
						m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
						m_Point[i].PointBorder.Color = Color.SlateGray;
						break;
					
					case 8: //YellowGreen
						m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
						m_Point[i].PointBorder.Color = Color.YellowGreen;
						break;
					
					case 9: //DarkRed
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
						m_Point[i].PointBorder.Color = Color.DarkRed;
						break;
						
				} 

				//11
				m_Point[i].Size = 3;

				//12
				for( int j=0; j<iCol; j++ )
				{
					// Mode -1 plots Matrix[i, j] as X against dColValue[j] as Y, so dColValue
					// needs at least iCol entries. The other modes plot Matrix[i, j] by index and
					// add a text label for column j.
					switch(nColSelected)
					{
						case -1:
							((XYScatterSeries)m_Point[i]).AddXY( Matrix[i, j], dColValue[j] );
							break;
						
						case 0:
							m_Point[i].Add( Matrix[i, j] );
							Int64 nColValue = Convert.ToInt64(strColStart);
							m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( (nColValue+j).ToString() );
							break;
						
						case 1:
							m_Point[i].Add( Matrix[i, j] );
							Int64 nLowerCase = Convert.ToInt64(strColStart);
							// Same letter wrap as the row names: (start + j) % 26 + 65 stays
							// within 'A'..'Z' for non-negative input.
							m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( Convert.ToChar((nLowerCase + j) % 26 + 65).ToString() );
							break;
						
						case 2:
							m_Point[i].Add( Matrix[i, j] );
							int nMonth = Convert.ToInt32(strColStart);
							// Same month mapping as the row names, driven by column j and
							// strColStart.
							switch( ( nMonth + j ) % 12 )
							{
								case 0:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Jan." );
									break;
								
								case 1:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Feb." );
									break;
								
								case 2:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Mar." );
									break;
								
								case 3:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Apr." );
									break;
								
								case 4:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "May." );
									break;
								
								case 5:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Jun." );
									break;
								
								case 6:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Jul." );
									break;
								
								case 7:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Aug." );
									break;
								
								case 8:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Sep." );
									break;
								
								case 9:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Oct." );
									break;
								
								case 10:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Nov." );
									break;
								
								case 11:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Dec." );
									break;
							}
							break;
						
						case 3:
							m_Point[i].Add( Matrix[i, j] );
							int nDay = Convert.ToInt32(strColStart);
							// Same weekday mapping as the row names, driven by column j and
							// strColStart.
							switch( ( nDay + j ) % 7 )
							{
								case 0:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Mon." );
									break;
								
								case 1:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Tue." );
									break;
								
								case 2:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Wed." );
									break;
								
								case 3:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Thu." );
									break;
								
								case 4:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Fri." );
									break;
								
								case 5:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Sat." );
									break;
								
								case 6:
									m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( "Sun." );
									break;
							}
							break;
						
						case 4:
							m_Point[i].Add( Matrix[i, j] );
							Int64 nColValue4 = Convert.ToInt64(strColStart);
							m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( (nColValue4+j).ToString() );
							break;
					}
				}

				// The dimension modes turn off automatic labels so that only the labels added
				// above are shown. Mode -1 sets UseXValues so the AddXY X values are used instead
				// of the point index.
				if(  nColSelected == 0  ||  nColSelected == 1  ||  nColSelected == 2  ||  nColSelected == 3  ||  nColSelected == 4 )
				{
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.AutoLabels = false;
					chartControl.Refresh();
				}
				else
				{
					((XYScatterSeries)m_Point[i]).UseXValues = true;
				}
			}


			//13
			chartControl.Legends[0].SetPredefinedLegendStyle( PredefinedLegendStyle.Left );
			chartControl.Legends[0].HorizontalAlign = HorizontalAlign.Left;
			chartControl.Legends[0].VerticalAlign = VerticalAlign.Center;
			chartControl.Legends[0].Backplane.FillEffect.SetTransparencyPercent( 100.0f );
			chartControl.Legends[0].Backplane.Visible = false;
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

			chartControl.Refresh();
		}
	}
}
