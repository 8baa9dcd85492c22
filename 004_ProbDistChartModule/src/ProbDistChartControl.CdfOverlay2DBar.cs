/*
 * Builds an overlaid bar chart of several curves on the chart control, with one bar series per row
 * of dOverlay plotted on a vertical axis fixed at 0 to 1. The x values from every row of dOverlayX
 * are merged into one sorted list. Each row's values are then realigned onto that list, so every
 * series gets one bar per merged x and a zero where its row has no such x. Field flags for grid
 * level, legend, values and centre labels set the walls, the legend mode and the data labels.
 * comboBox2 is refilled with one entry per series before the chart is redrawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace ProbDistChartModule
{
   public partial class ProbDistChartControl : System.Windows.Forms.UserControl
   {
#region Chart Methods
          //Overlay
      private void ChartMultipleCDFOverlay2DBarShow(long nCDFNum ,long nCDFVar)
      {
         // In this mode the bar colour button and comboBox1 are turned off, while the line button
         // and comboBox2 are turned on; comboBox2 is refilled below with one entry per series.
         comboBox1.Enabled = false;
         button_BarColor.Enabled = false;
         this.button_Line.Enabled = true;
         this.comboBox2.Enabled = true;
         
         ((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
 
         m_Chart = chartControl.Charts[0];
         // These sizes are added to the current width and height, so the result depends on what
         // the chart held before this call.
         m_Chart.Width = m_Chart.Width + 160.0f;
         m_Chart.Height = m_Chart.Height+30.0f;            

         // Adds a header from m_strChartTitle, drawn in navy with a shadow and aligned to the top
         // centre; the fixed OffsetX moves it sideways.
         ChartLabel chartHeader = chartControl.Labels.AddHeader(m_strChartTitle);
         chartHeader.TextProps.Backplane.Visible = false;
         chartHeader.TextProps.Color = Color.Navy;
         chartHeader.TextProps.HasShadow = true;
         chartHeader.TextProps.HorizontalAlign = HorizontalAlign.Center;
         chartHeader.TextProps.VerticalAlign = VerticalAlign.Top;
         chartHeader.TextProps.ShadowOffsetY = 3;
         chartHeader.TextProps.OffsetX = 347;
         chartHeader.HorizontalMargin = 2.0f;
         chartHeader.VerticalMargin = 2.0f;
   
         #region Axis
         // The orthogonal projection and the hidden depth axis make the chart read as flat 2D. The
         // Dimension scale places bars in evenly spaced slots, and their text comes from the
         // Labels list filled below.
         m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.Orthogonal );
         m_Chart.Axis( StandardAxis.Depth ).Visible = false;
         m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
   
         m_Chart.Wall( ChartWallType.Left ).Visible = false;
         m_Chart.Wall( ChartWallType.Floor ).Visible = false;
         m_Chart.Wall( ChartWallType.Right ).Visible = false;
   
         m_Chart.Wall( ChartWallType.Left ).Width = 0;
         m_Chart.Wall( ChartWallType.Floor ).Width = 0;
         m_Chart.Wall( ChartWallType.Right ).Width = 0;
  
  
         ( ( AxisScaleValue )m_Chart.Axis( StandardAxis.PrimaryY ).NumericScale ).MinorTickCount = 3;
         ( ( AxisScaleValue )m_Chart.Axis( StandardAxis.PrimaryX ).NumericScale ).MinorTickCount = 3;

         // The standard Y axis is hidden and replaced by a custom dark green vertical axis at the
         // front left; each series is bound to it later through DisplayOnAxis.
         m_Chart.Axis( StandardAxis.PrimaryY ).Visible = false;

         Xceed.Chart.Core.Axis primaryY = m_Chart.Axes.AddCustomAxis( AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft );
         primaryY.Border.Color = Color.DarkGreen;
         primaryY.InnerTickLine.Color = Color.DarkGreen;
         primaryY.OuterTickLine.Color = Color.DarkGreen;
         primaryY.Text.Color = Color.DarkGreen;
         primaryY.TitleText.Color = Color.DarkGreen;
  
   
         // The range is fixed at 0 to 1 rather than scaled to the data.
         primaryY.Title = m_strPDFaxisName;
         ( ( AxisScaleValue )primaryY.NumericScale ).AutoMax = false;
         ( ( AxisScaleValue )primaryY.NumericScale ).AutoMin = false;
         ( ( AxisScaleValue )primaryY.NumericScale ).Max = 1;
         ( ( AxisScaleValue )primaryY.NumericScale ).Min = 0;
         ( ( AxisScaleValue )primaryY.NumericScale ).MinorTickCount = 3;

         // m_nShowGridLines sets the gridlines for both the custom Y axis and the X axis on the
         // left wall: 0 shows none, 1 shows major lines only, and any other value shows major and
         // minor lines.
         if(m_nShowGridLines ==0)
         {
            primaryY.SetMajorShowAtWall(ChartWallType.Left,false);
            primaryY.SetMinorShowAtWall(ChartWallType.Left,false);
            
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall(ChartWallType.Left,false);
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall(ChartWallType.Left,false);
         }
         else if(m_nShowGridLines ==1)
         {
            primaryY.SetMajorShowAtWall(ChartWallType.Left,true);
            primaryY.SetMinorShowAtWall(ChartWallType.Left,false);
            
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall(ChartWallType.Left,true);
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall(ChartWallType.Left,false);
            
         }
         else
         {
            primaryY.SetMajorShowAtWall(ChartWallType.Left,true);
            primaryY.SetMinorShowAtWall(ChartWallType.Left,true);
            
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall(ChartWallType.Left,true);
            m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall(ChartWallType.Left,true);
         }
         #endregion
 
         #region Create Series
 
         // The series array is replaced on every call, and comboBox2 is cleared so that it can be
         // refilled to match the new series.
         m_BarOverlay = new Xceed.Chart.Core.BarSeries[nCDFNum];
         comboBox2.Items.Clear();
 
         // Grows the legend-name array to at least nCDFNum entries and copies the existing names
         // into the front. New slots stay null, and a longer array is kept as it is.
         if(strOverlayLengend.Length<nCDFNum)
         {
            if(strOverlayLengend.Length==0)
            {
               strOverlayLengend = new string[nCDFNum];
            }
            else
            {
               string[] strOverlayLengendTemp = new string[nCDFNum];
               for(int j = 0;j<strOverlayLengend.Length ;j++)
               {
                  strOverlayLengendTemp[j] = strOverlayLengend[j];
               }
               strOverlayLengend = strOverlayLengendTemp;
            }
         }

         // Collects the x values of every row into one list. The first value goes in without a
         // check. After that, the list is sorted before each HasFind call, and a value is added
         // only when HasFind returns false.
         ArrayList dOverlayXList = new ArrayList();
         for (long i =0; i<nCDFNum; i++)
         {
            for (long j =0; j<nCDFVar; j++)
            {
               if (dOverlayXList.Count ==0)
               {
                  dOverlayXList.Add(dOverlayX[i,j]);
               }
               else
               {
                  dOverlayXList.Sort();
                  if (!HasFind(dOverlayXList,dOverlayX[i,j]))
                  {
                     dOverlayXList.Add(dOverlayX[i,j]);
                  }
               }
            
            }      
         }
         // A final sort puts the merged x values in ascending order, and their Count sets the
         // number of bars in every series.
         dOverlayXList.Sort();
         double[,] dOverlayTemp = new double[nCDFNum,dOverlayXList.Count];
         double[,] dOverlayXTemp = new double[nCDFNum,dOverlayXList.Count];

         // Realigns each row onto the merged x list. For each merged x, the row is searched for an
         // equal x and its y is copied; if the row repeats an x, the first match wins, and a
         // missing x gets 0. Example: merged x {1,2,3} and a row with x {1,3} and y {0.2,0.9}
         // gives bars 0.2, 0, 0.9.
         for (int i = 0; i<nCDFNum; i++)
         {
            for (int j = 0; j<dOverlayXList.Count; j++)
            {
               // Every row of dOverlayXTemp receives the same merged values, so any row of it
               // stands for the shared x axis.
               dOverlayXTemp[i,j] =Convert.ToDouble(dOverlayXList[j]);
               bool bFindValue = false;
               for(int k=0; k<nCDFVar; k++)
               {
                  if(dOverlayXTemp[i,j] == dOverlayX[i,k])
                  {
                     dOverlayTemp[i,j] =dOverlay[i,k];
                     bFindValue = true; 
                     break;
                  }
               }
               if (!bFindValue)
               {
                  dOverlayTemp[i,j] =0;
               }    
            }
         }
  
         for ( long i = 0; i < nCDFNum; i++ )
         {
            // Series are added in order, so series i matches data row i and entry i+1 in
            // comboBox2.
            m_BarOverlay[i]  = (BarSeries)m_Chart.Series.Add( SeriesType.Bar );
            if ( i ==0 )
            {
               m_BarOverlay[i].MultiBarMode = MultiBarMode.Series;
            }
            else
            {
               m_BarOverlay[i].MultiBarMode = MultiBarMode.Series;
            }
            
           
            // A null legend slot, including one created by the resize above, becomes an empty
            // series name.
            if (strOverlayLengend[i] != null)
            {
               m_BarOverlay[i].Name = strOverlayLengend[i];
            }
            else 
            {
               m_BarOverlay[i].Name = "";
               
            }
            if(m_bShowLegend == true)
            {
               m_BarOverlay[i].Legend.Mode = SeriesLegendMode.Auto;
            }
            else
            {
               m_BarOverlay[i].Legend.Mode = SeriesLegendMode.None;
            }
            
            // With a border width of 0, only the gradient fill marks the series. The colours cycle
            // through eleven gradient pairs by i%11, so series 11 reuses the first pair and series
            // 13 gets the third pair (dark red to red).
            m_BarOverlay[i].BarBorder.Width = 0;
            
            // This is the index of the bar that carries the series name when centre labels are on;
            // it is reset to 0 for each series.
            long nNewcolorbar;
            nNewcolorbar = 0;
            
            // 11 Different Color for Bar Chart
            switch(i%11)
            {
               case 0:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Green, Color.LawnGreen );
                  break;
               }
               case 1:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkOrchid, Color.MistyRose );
                  break;
               }
               case 2:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkRed, Color.Red );
                  break;
               }
               case 3:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.SkyBlue, Color.AliceBlue );
                  break;
               }
               case 4:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkGreen, Color.Gray );
                  break;
               }
               case 5:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Black, Color.DarkSlateGray );
                  break;
               }
               case 6:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Tomato, Color.Pink );
                  break;
               }
               case 7:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.SlateGray, Color.SeaGreen );
                  break;
               }
               case 8:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.YellowGreen, Color.Gray );
                  break;
               }
               case 9:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Red, Color.RosyBrown );
                  break;
               } 
               case 10:
               {
                  m_BarOverlay[i].BarFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Blue, Color.LightSteelBlue );
                  break;
               }
            }
            
            // With centre labels, each data label shows the text for its point from the Labels
            // list; otherwise it shows the bar's value.
            if(m_bShowCenterLengend==true)
            {
               m_BarOverlay[i].DataLabels.Format = "<label>";
            }
            else
            {
               m_BarOverlay[i].DataLabels.Format = "<value>";
            }
            

            #region Sort
           
            // The label position is chosen from the raw row of nCDFVar points, before realignment;
            // ntotalbar is reset to the merged count for the bar loop below.
            long ntotalbar = nCDFVar;
            long nMax = 0;
            double doubleMaxValue =0;
            long nMin = 0;
            double doubleMinValue =0;
            double dHalfvalue =0;
            // This is the middle index of the raw row, found by integer division: both 5 points
            // and 4 points give 2.
            long nHalfValue = ntotalbar/2;
            // Read from the raw input row, like the max and min below.
            dHalfvalue = dOverlay[i,nHalfValue];
            

            //Find the Max value , the position, and the Min value, the position
            if (m_bShowCenterLengend == true)
            {
               // Scans the raw row for the max and min and their indices.
               // Ties keep the earliest index because the comparisons are strict.
               for ( long j = 0; j < ntotalbar; j++ )
               {
                  if (j==0)
                  {
                     nMax =0;
                     doubleMaxValue = dOverlay[i,0];
                     nMin = 0;
                     doubleMinValue = dOverlay[i,0];
                  }
                  else
                  {
                     if(doubleMaxValue < dOverlay[i,j])
                     {
                        doubleMaxValue = dOverlay[i,j];
                        nMax = j;
                     }
                     if(doubleMinValue > dOverlay[i,j])
                     {
                        doubleMinValue = dOverlay[i,j];
                        nMin = j;
                     }
                  }
               }
            
               // Find if There is a Max Value and a Min Value , if yes, find the middel of the max value and the Min Value, if not use the Middle Value
               if (      (doubleMaxValue == doubleMinValue) && (doubleMinValue == dHalfvalue ))
               {
                  // A flat row, where the max, the min and the middle value are equal, keeps the
                  // label at the middle index.
                  nNewcolorbar = nHalfValue;
               }
               else if ( doubleMaxValue == dOverlay[i,0] && doubleMinValue == dOverlay[i,ntotalbar-1])
               {
                  // When the first point holds the max and the last holds the min, or the other
                  // way round, the label goes to the middle. For example, a rising row 0.1, 0.4,
                  // 0.8, 1.0 puts it at index 2.
                  nNewcolorbar = nHalfValue;
               }
               else if ( doubleMaxValue == dOverlay[i,ntotalbar-1] && doubleMinValue == dOverlay[i,0] )
               {
                  nNewcolorbar = nHalfValue;
               }
               else if ( (doubleMaxValue > dOverlay[i,ntotalbar-1]) && (doubleMaxValue > dOverlay[i,0]) )
               {
                  // An inner peak that is strictly above both ends takes the label. For the row
                  // 0.1, 0.5, 0.9, 0.3, the max 0.9 at index 2 wins.
                  nNewcolorbar = nMax;
               }
               else if ( (doubleMinValue < dOverlay[i,ntotalbar-1]) && (doubleMinValue < dOverlay[i,0]) )
               {
                  // An inner dip that is strictly below both ends comes next; if no rule matches,
                  // the index stays 0.
                  nNewcolorbar = nMin;
               }
               
              
            }
            // From here on, ntotalbar is the merged x count, so every series gets the same number
            // of bars.
            ntotalbar = dOverlayXList.Count;
            for ( long j = 0; j < ntotalbar; j++ )
            {
               // Bars come from the realigned table. The X axis labels added alongside them are
               // the merged x values formatted with m_strDecimals, since AutoLabels is turned off
               // further down.
               double rSumValue = dOverlayTemp[i,j];
               
               m_BarOverlay[i].Add(rSumValue); 
               
               if(m_bShowCenterLengend==true)
               {
                  // The name goes on the merged column whose x equals the raw x at the chosen
                  // index, so it follows the x value rather than the raw position. Every other
                  // point gets an empty label, so each series shows its name at most once.
                  if(dOverlayXTemp[i,j]==dOverlayX[i,nNewcolorbar] && strOverlayLengend[i] != null)//for Bar Chart
                  {
                     ((ArrayList)m_BarOverlay[i].Labels).Add(strOverlayLengend[i]);
                  } 
                  else
                  {
                     ((ArrayList)m_BarOverlay[i].Labels).Add(""); 
                  }
               }
               ((ArrayList)m_Chart.Axis( StandardAxis.PrimaryX ).Labels).Add(dOverlayXTemp[i,j].ToString(m_strDecimals));
            }
            
            // Data labels are drawn when either values or centre names are requested. With centre
            // names, most of the label strings are empty, so only the chosen bar shows text.
            if(m_bShowValue==true||m_bShowCenterLengend==true)
            {
               m_BarOverlay[i].DataLabels.Mode = DataLabelsMode.Every;
            }
            else
            {
               m_BarOverlay[i].DataLabels.Mode = DataLabelsMode.None;
            }
            
            if(m_bShowCenterLengend == true)
            {
               m_BarOverlay[i].DataLabels.Text.Backplane.HasShadow = false;
               // The name text uses the first colour of the series gradient, so it matches that
               // series' bars.
               m_BarOverlay[i].DataLabels.Text.Color = m_BarOverlay[i].BarFillEffect.BeginColor;
               m_BarOverlay[i].DataLabels.ArrowLine.Width = 0;
               m_BarOverlay[i].DataLabels.Text.Backplane.Visible = false;
               m_BarOverlay[i].DataLabels.ArrowLength  =10;
            
            }
            else if (m_bShowValue == true)
            {
               m_BarOverlay[i].DataLabels.Text.Backplane.HasShadow = false;
               m_BarOverlay[i].DataLabels.ArrowLine.Width = 0;
               m_BarOverlay[i].DataLabels.Text.Backplane.Visible = false;
            }

            #endregion

            m_BarOverlay[i].InflateMargins = true;
  
            m_BarOverlay[i].Markers.Visible = false;

            
            // Moves the series off the hidden standard Y axis and onto the custom 0 to 1 axis.
            m_BarOverlay[i].DisplayOnAxis(  StandardAxis.PrimaryY, false );
            m_BarOverlay[i].DisplayOnAxis(  primaryY.AxisId, true );
 
            // comboBox2 lists the series by 1-based number.
            comboBox2.Items.Add(i+1);
            
        

         }
         #endregion Create Series 

         // Labels are spaced out as the merged count grows: more than 150 points set 18 data
         // points between labels, more than 100 set 10, more than 40 set 6, and more than 20 set
         // 2. With 20 or fewer, the setting is left untouched; for example, 120 merged x values
         // give 10.
         if (dOverlayXList.Count > 150)
         {
            m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
         }
         else if (dOverlayXList.Count > 100)
         {
            m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels = 10;
         }
         else if (dOverlayXList.Count > 40)
         {
            m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
         }
         else if (dOverlayXList.Count > 20)
         {
            m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels = 2;
         }
  
         ( ( AxisScale )m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale ).AutoLabels = false;
        
         // Hides the legend backplane and makes its grid lines white with zero width, so only the
         // entries stand out.
         chartControl.Legends[0].Backplane.Visible = false;
         chartControl.Legends[0].Data.HorizontalLinesProps.Color = System.Drawing.Color.White;
         chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
         chartControl.Legends[0].Data.VerticalLinesProps.Color = System.Drawing.Color.White;
         chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
         
         chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = System.Drawing.Color.White;
         chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
         chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = System.Drawing.Color.White;
         chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
         

 
         // Selects the first series entry, then gives focus to the chart and redraws it.
         comboBox2.SelectedIndex = 0;
         chartControl.Focus();
         chartControl.Refresh();
      }        
#endregion

   }
}
