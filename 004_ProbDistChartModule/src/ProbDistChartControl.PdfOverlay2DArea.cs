/*
 * Builds an overlaid 2D area chart of one or more distribution curves on the chart control. It
 * takes Y values from dOverlay and X values from dOverlayX, one row per series. The method first
 * sets up the UI controls, the header, the walls and a custom green vertical axis. It then adds
 * one area series per row, colours it from an 11-entry cycle and fills in its points, while
 * tracking the X extent and the smallest Y across all rows. That extent sets the hand-made X
 * labels when there is only one series, and the smallest Y sets a shared origin when
 * m_bChangeYOrgin is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;




namespace ProbDistChartModule
{
 public partial class ProbDistChartControl : System.Windows.Forms.UserControl
 {

  /// <summary>
  /// nPDFNum is the number of series (rows of dOverlay and dOverlayX) and nPDFVar is the number of
  /// points per series, so both arrays need at least that many rows and columns. nPDFVar must be at
  /// least 1 because index row-1 is read. nPDFNum must be at least 1 because
  /// comboBox2.SelectedIndex is set to 0 at the end, which throws on an empty list.
  /// </summary>
  private void ChartMultiplePDFOverlay2DAreaShow(long nPDFNum, long nPDFVar)
  {
   // comboBox2 is enabled because it is refilled below with one entry per series.
   comboBox1.Enabled = false;
   button_BarColor.Enabled = false;
   button_Line.Enabled = true;
   comboBox2.Enabled = true;


   chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

   m_Chart = chartControl.Charts[0];
   m_Chart.Width = m_Chart.Width +160;
   m_Chart.Height = m_Chart.Height +20;


   ChartLabel header = chartControl.Labels.AddHeader(m_strChartTitle);

   header.TextProps.Backplane.Visible = false;
   header.TextProps.Color             = Color.Navy;
   header.TextProps.HasShadow         = true;
   header.TextProps.HorizontalAlign   = Xceed.Chart.GLCore.HorizontalAlign.Left;
   header.TextProps.VerticalAlign     = Xceed.Chart.GLCore.VerticalAlign.Center;
   header.TextProps.ShadowOffsetY     = 3;
   header.TextProps.OffsetX           = 174 +173;
   header.HorizontalMargin            = 2;
   header.VerticalMargin              = 2;
  


   // An orthogonal projection with the depth axis hidden makes the chart look flat and
   // two-dimensional.
   m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);

   m_Chart.Axis(StandardAxis.Depth).Visible = false;
			
   // Several distributions share one numeric X axis. A single one uses a normal
   // category axis.
   if (nPDFNum>1)  
    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
   else
    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;


   m_Chart.Wall(ChartWallType.Floor).Visible = false;
   m_Chart.Wall(ChartWallType.Left).Visible = false;
   m_Chart.Wall(ChartWallType.Back).Visible = false;


   m_Chart.Wall(ChartWallType.Floor).Width = 0; 
   m_Chart.Wall(ChartWallType.Left).Width = 0;  
   m_Chart.Wall(ChartWallType.Back).Width = 0; 


   // The primary Y axis is replaced by the custom axis added next, and every series is bound to
   // that axis through DisplayOnAxis.
   m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;

   Axis custom = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
   custom.Border.Color = Color.DarkGreen;
   custom.InnerTickLine.Color = Color.DarkGreen;
   custom.OuterTickLine.Color = Color.DarkGreen;
   custom.Text.Color = Color.DarkGreen;
   custom.TitleText.Color = Color.DarkGreen;
   custom.Title = m_strPDFaxisName;

   custom.NumericScale.MinorTickCount = 3;

   // m_nShowGridLines sets the grid lines for both the custom axis and the X axis: 0 shows none, 1
   // shows only major lines, and any other value shows major and minor lines.
   if (m_nShowGridLines==0)
   {
    custom.SetMajorShowAtWall(ChartWallType.Floor, false);
    custom.SetMinorShowAtWall(ChartWallType.Floor, false);

    m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
    m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, false);
   }
   else if (m_nShowGridLines==1)
   {
    custom.SetMajorShowAtWall(ChartWallType.Floor, true);
    custom.SetMinorShowAtWall(ChartWallType.Floor, false);

    m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, true);
    m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, false);
   }
   else
   {
    custom.SetMajorShowAtWall(ChartWallType.Floor, true);
    custom.SetMinorShowAtWall(ChartWallType.Floor, true);

    m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, true);
    m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, true);
   }

   //Declare the number of series you want your chart to display
   m_AreaOverlay = new AreaSeries[nPDFNum];
  

   comboBox2.Items.Clear();
   // strOverlayLengend is grown to nPDFNum entries so that strOverlayLengend[col] stays in range.
   // Existing names are copied over and the new slots stay null, which gives an empty series name.
   // An array that is already long enough is left as it is.
   if (strOverlayLengend.Length<nPDFNum)
   {
    if (strOverlayLengend.Length==0)
     strOverlayLengend = new string[nPDFNum];
    else
    {
     string[] strTemp = new string[nPDFNum];
     for (int index=0; index<strOverlayLengend.Length; index++)
      strTemp[index] = strOverlayLengend[index];
     strOverlayLengend = strTemp;
    }
   }


   // These are shared across the series loop. x_min becomes the smallest first X of any series and
   // x_middle the largest last X. Despite its name, x_max becomes the smallest Y value of any
   // point in any series.
   double x_min=0.0;
   double x_middle=0.0;
   double x_max=0.0;

   //Declare and draw one series per distribution
   for(long col=0; col<nPDFNum; col++)
   {
    m_AreaOverlay[col] = (Xceed.Chart.Core.AreaSeries)m_Chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);

    if (strOverlayLengend[col]!=null)
     m_AreaOverlay[col].Name = strOverlayLengend[col];
    else
     m_AreaOverlay[col].Name = "";

    if (m_bShowLegend)
     m_AreaOverlay[col].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Auto;
    else
     m_AreaOverlay[col].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.None;


    //filleffect
    m_AreaOverlay[col].AreaBorder.Width = 0;
  
    //per serie definition
    switch (col%11)
    {
     // Colours repeat every 11 series, so series 0 and series 11 share the green gradient.
     case 0:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Green, Color.LawnGreen);
      break;
     case 1:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.DarkOrchid, Color.MistyRose);
      break;
     case 2:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Red, Color.OrangeRed);
      break;
     case 3:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Blue, Color.SkyBlue);
      break;
     case 4:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.DarkGreen, Color.LightSeaGreen);
      break;
     case 5:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Black, Color.DarkSlateGray);
      break;
     case 6:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Tomato, Color.Pink);
      break;
     case 7:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.SlateGray, Color.Gray);
      break;
     case 8:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.YellowGreen, Color.SpringGreen);
      break;
     case 9:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.DarkRed, Color.DeepPink);
      break;
     case 10:
      m_AreaOverlay[col].AreaFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Blue, Color.LightSteelBlue);
      break;
    }
  
    // With centre labels, the point's label text is shown, and that text is the series name on one
    // point only. Otherwise each label shows the Y value.
    if (m_bShowCenterLengend)  
     m_AreaOverlay[col].DataLabels.Format = "<label>";
    else
     m_AreaOverlay[col].DataLabels.Format = "<value>";

    long row=0;
    long nLengend=0;
    long nLengend_max=0;
    double dLengend_max=0;
    long nLengend_min=0;
    double dLengend_min=0;
    long nRowStep = 0;
    double dMiddle=0.0;

    row = nPDFVar;
    nLengend = 0;
    nLengend_max = 0;
    dLengend_max = 0.0;
    nLengend_min = 0;
    dLengend_min = 0.0;
    // nRowStep is the middle index: 7 points give 3 and 8 points give 4. dMiddle is the Y value at
    // that index.
    nRowStep = row /2;
    dMiddle = (double)dOverlay[col,nRowStep];

    // Scans the series for its largest and smallest Y and keeps the first index of each, which are
    // used to place the single name label.
    if (m_bShowCenterLengend)    
     for(long colNum=0; colNum<row; colNum++)
     {
      if (colNum == 0)
      {
       nLengend = 0;
       dLengend_min = (double)dOverlay[col,0];
       nLengend_max = 0;
       dLengend_max = (double)dOverlay[col,0];
      }
      else
      {
       if (dLengend_max < (double)dOverlay[col,colNum])
       {
        dLengend_max = (double)dOverlay[col,colNum];
        nLengend_max = colNum;
       }
       if (dLengend_min > (double)dOverlay[col,colNum])
       {
        dLengend_min = (double)dOverlay[col,colNum];
        nLengend_min = colNum;
       }
      }
     }
    // The name goes on the middle point when the curve is flat or its extremes sit at the two
    // ends. It goes on the peak when the maximum is above both ends, or on the trough when the
    // minimum is below both ends; otherwise nLengend stays 0. For example, Y values 1, 5, 2 give a
    // maximum of 5 at index 1, above both ends, so the name goes on point 1.
    if (m_bShowCenterLengend)
    {
     if (dLengend_max==dLengend_min && dLengend_min==dMiddle)
      nLengend = nRowStep;
     else if (dLengend_max == (double)dOverlay[col,0] && dLengend_min == (double)dOverlay[col,row-1])
      nLengend = nRowStep;
     else if (dLengend_max == (double)dOverlay[col,row-1] && dLengend_min == (double)dOverlay[col,0])
      nLengend = nRowStep;
     else if (dLengend_max > (double)dOverlay[col,row-1] && dLengend_max > (double)dOverlay[col,0] )
      nLengend = nLengend_max;
     else if (dLengend_min < (double)dOverlay[col,row-1] && dLengend_min < (double)dOverlay[col,0])
      nLengend = nLengend_min; 
    }
    // Each point is added with its Y from dOverlay and its X from dOverlayX. Only the chosen point
    // carries the name; every other point gets an empty label.
    for(long colNum=0; colNum<row; colNum++)
    {    
     if (m_bShowCenterLengend && colNum==nLengend && strOverlayLengend[col] != null)
      m_AreaOverlay[col].AddXY((double)dOverlay[col,colNum], (double)dOverlayX[col,colNum],strOverlayLengend[col]);
     else 
      m_AreaOverlay[col].AddXY((double)dOverlay[col,colNum], (double)dOverlayX[col,colNum],"");
  
     // The first point of the first series seeds x_max, and after that it keeps the smaller of
     // itself and each new Y.
     if (col==0 && colNum==0)
      x_max = (double)dOverlay[col,colNum];
     else
      x_max = (double)((x_max < (double)dOverlay[col,colNum])?x_max:(double)dOverlay[col,colNum]);  
    }
   
    if (m_bShowValue == true || m_bShowCenterLengend)
     m_AreaOverlay[col].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Every;
    else
     m_AreaOverlay[col].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
   

    // Centre labels take the series' gradient start colour, so each name matches the colour of its
    // area.
    if (m_bShowCenterLengend == true)
    { 
     m_AreaOverlay[col].DataLabels.Text.Backplane.HasShadow = false;
     m_AreaOverlay[col].DataLabels.Text.Color = m_AreaOverlay[col].AreaFillEffect.BeginColor;
     m_AreaOverlay[col].DataLabels.ArrowLine.Width = 0;
     m_AreaOverlay[col].DataLabels.Text.Backplane.Visible = false;  
     m_AreaOverlay[col].DataLabels.ArrowLength=6;
    }
    else if (m_bShowValue == true)
    {
     m_AreaOverlay[col].DataLabels.Text.Backplane.HasShadow = false;
     m_AreaOverlay[col].DataLabels.ArrowLine.Width = 0;
     m_AreaOverlay[col].DataLabels.Text.Backplane.Visible = false;      
    }


    m_AreaOverlay[col].InflateMargins = true;

    // without this folloing statement, the Area serie will cover all markers of other serie
    m_AreaOverlay[col].Markers.Visible = false;

    // All series plot against the custom vertical axis that replaces the hidden Y axis.
    m_AreaOverlay[col].DisplayOnAxis(custom.AxisId,true);     
    // To set datapoints to use X and Y values
    if (nPDFNum>1)
     m_AreaOverlay[col].UseXValues = true;
    else
     m_AreaOverlay[col].UseXValues = false;

    // The first and last X of each series widen the overall range, which the single-series branch
    // below uses for its axis labels.
    double x_first = (double)dOverlayX[col,0];
    if (col==0)
     x_min = x_first;
    else
     x_min = (double)((x_min<x_first)?x_min:x_first);  

    double x_end = (double)dOverlayX[col,row-1];
    if (col==0)
     x_middle =  x_end;
    else
     x_middle = (double)((x_middle > x_end)?x_middle:x_end);

    // comboBox2 lists the series as 1-based numbers.
    comboBox2.Items.Add(col+1);

   }

   // Every series gets the same origin, one below the smallest Y and rounded to an int by
   // Convert.ToInt32. For example, a smallest Y of 0.25 gives -0.75, which rounds to -1, so every
   // area fills down from just under the lowest point.
   if (m_bChangeYOrgin == true)
   {
    for(long colNum=0; colNum<nPDFNum; colNum++)
    {
     m_AreaOverlay[colNum].Origin = System.Convert.ToInt32(x_max -1);
     m_AreaOverlay[colNum].UseOrigin = true;
    }
   }

   // With one series the X axis is a dimension axis, so its labels are written by hand: data_size
   // labels spaced evenly from x_min to x_middle and formatted with m_strDecimals. For 6 points
   // from 0 to 10, the labels are 0, 2, 4, 6, 8 and 10.
   if (nPDFNum<=1)
   {
    int data_size = (int)nPDFVar;
    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(x_min.ToString(m_strDecimals)); 
		
    for ( int x_co=1; x_co<data_size-1; x_co++)
     m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((x_min+((x_middle-x_min)*x_co)/(data_size-1)).ToString(m_strDecimals));
		
    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(x_middle.ToString(m_strDecimals)); 

    // More than 150 points puts a label on every 18th point, fewer than 11 on every point, and any
    // other count on every 6th. nStep keeps the value labels on the same spacing as the axis
    // labels.
    int nStep = 1;
    if (data_size>150)
    {		
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 18; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 15;   
     nStep = 18;
    }    
    else if (data_size<11)
    {
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 1; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 1; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 3;  
     nStep = 1;
    }    
    else
    {  
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 6; 
     m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 5;  
     nStep = 6;
    }

    if (m_bShowValue == true)
    {
     for(long colNum=0; colNum<nPDFNum; colNum++)
      m_AreaOverlay[colNum].DataLabels.DrawEvery = nStep;
    }
				
    // AutoLabels is turned off so the axis shows the labels added above instead of generating its
    // own.
    m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;


   }

   // Turn off the legend backplane
   chartControl.Legends[0].Backplane.Visible = false;

   // Make grid lines white to give illusion that they are transparent 
   // and not showing
   chartControl.Legends[0].Data.HorizontalLinesProps.Color = System.Drawing.Color.White;
   chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
   chartControl.Legends[0].Data.VerticalLinesProps.Color = System.Drawing.Color.White;
   chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
   chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = System.Drawing.Color.White;
   chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
   chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = System.Drawing.Color.White;
   chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

   // Select the first series in the combo box
   comboBox2.SelectedIndex = 0;

   // Focus and Refresh make the control redraw with the new series and settings.
   chartControl.Focus();
   chartControl.Refresh();

  }
 }
}
