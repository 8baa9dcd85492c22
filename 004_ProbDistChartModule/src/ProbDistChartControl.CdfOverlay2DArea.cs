/*
 * Draws several curves as overlaid 2D area series on the form's chart control, one series per row
 * of the dOverlay and dOverlayX arrays, each row holding nCDFVar points. The method styles the
 * background, header, walls and grid lines first. It adds a custom axis fixed to the range 0 to 1
 * and plots every series against it instead of standard axis 0. While it builds each series it
 * also works out the overall X range from the first and last X of each row. After the loop it
 * fills the labels of axis 2 with that range and spaces labels and ticks by point count. It reads
 * the display flags and data fields, replaces m_Chart and m_AreaOverlay, pads strOverlayLengend,
 * and refills comboBox2 with one entry per curve.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

#endregion

namespace ProbDistChartModule
{
	#region class ProbDistChartControl
	/// <summary>
	/// This is the main usercontrol that is designed for probability distribution chart.
	/// </summary>
	public partial class ProbDistChartControl : System.Windows.Forms.UserControl
	{
		#region function ChartMultipleCDFOverlay2DAreaShow
		/// <summary>
		/// The main function to draw overlay overlay areas for multiple variable 2D chart.
		/// </summary>
		/// <param name="nCDFNum">number of CDFs.</param>
		/// <param name="nCDFVar">number of variables for each CDF.</param>
		private void ChartMultipleCDFOverlay2DAreaShow(long nCDFNum, long nCDFVar)
		{
			// Sets the form's buttons and combo boxes for this chart mode: the combo box and bar
			// colour button that don't apply are disabled, and the line button and curve selector
			// are enabled.
			comboBox1.Enabled = false;
			button_BarColor.Enabled =false;
			button_Line.Enabled = true;
			comboBox2.Enabled = true;
						
			// Get Xceed basic objects
			((Xceed.Chart.Standard.FillEffect)chartControl.Background.FillEffect).SetGradient(
				(Xceed.Chart.GLCore.GradientStyle)0, (Xceed.Chart.GLCore.GradientVariant)0, 
				System.Drawing.Color.White, System.Drawing.Color.White);
			// The chart works on the first chart of the control, and the later steps all style
			// this same object through m_Chart.
			m_Chart = chartControl.Charts[0];
			// These sizes are added to the chart's current size, so each run on the same chart
			// makes it 160 wider and 30 taller again.
			m_Chart.Width += 160;
			m_Chart.Height += 30;
			
			// Set chart header
			Xceed.Chart.Standard.ChartLabel chartLabelMyHeader = chartControl.Labels.AddHeader(m_strChartTitle);
			chartLabelMyHeader.TextProps.Backplane.Visible = false;
			chartLabelMyHeader.TextProps.Color=System.Drawing.Color.Navy;
			chartLabelMyHeader.TextProps.HasShadow = true;
			chartLabelMyHeader.TextProps.HorizontalAlign = (Xceed.Chart.GLCore.HorizontalAlign)0;
			chartLabelMyHeader.TextProps.VerticalAlign = (Xceed.Chart.GLCore.VerticalAlign)1;
			chartLabelMyHeader.TextProps.ShadowOffsetY=3;
			chartLabelMyHeader.TextProps.OffsetX = 347;
			chartLabelMyHeader.HorizontalMargin = 2f;
			chartLabelMyHeader.VerticalMargin = 2f;

			// Project 2D overlay chart
			m_Chart.Chart3DView.SetPredefinedProjection((Xceed.Chart.Standard.PredefinedProjection)0);
			m_Chart.Axis((Xceed.Chart.Core.StandardAxis)4).Visible = false;
			// The scale mode of axis 2 follows the curve count, as UseXValues does further down:
			// more than one curve uses mode 1 and a single curve uses mode 0.
			if (nCDFNum > 1) {
				m_Chart.Axis((StandardAxis)2).ScaleMode =(Xceed.Chart.Core.AxisScaleMode)1;
			} else {
				m_Chart.Axis((StandardAxis)2).ScaleMode =(Xceed.Chart.Core.AxisScaleMode)0;
			} // if - overlay area chart
			// Hides three walls and sets their widths to zero, so only the plot area and axes are
			// drawn.
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)1).Visible = false;
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)0).Visible = false;
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)4).Visible = false;
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)1).Width = 0f;
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)0).Width = 0f;
			m_Chart.Wall((Xceed.Chart.Core.ChartWallType)4).Width = 0f;
			((AxisScale)m_Chart.Axis((Xceed.Chart.Core.StandardAxis)0).NumericScale).MinorTickCount = 3;
			((AxisScale)m_Chart.Axis((StandardAxis)2).NumericScale).MinorTickCount = 3;

			// Draw / define x-axis - CDF/PDF value
			m_Chart.Axis((Xceed.Chart.Core.StandardAxis)0).Visible = false;
			// Adds the custom axis that all area series are bound to later. Its scale is fixed to
			// 0 and 1 below and is not set from the data.
			Xceed.Chart.Core.Axis ovAxis = (Xceed.Chart.Core.Axis)m_Chart.Axes.AddCustomAxis(
				(Xceed.Chart.Core.AxisOrientation)0,
				(Xceed.Chart.Core.AxisPredefinedPosition)0);
			ovAxis.Border.Color = System.Drawing.Color.DarkGreen;
			ovAxis.InnerTickLine.Color = System.Drawing.Color.DarkGreen;
			ovAxis.OuterTickLine.Color = System.Drawing.Color.DarkGreen;
			ovAxis.Text.Color = System.Drawing.Color.DarkGreen;
			ovAxis.TitleText.Color = System.Drawing.Color.DarkGreen;
			ovAxis.Title = m_strPDFaxisName;
			((AxisScaleValue)ovAxis.NumericScale).AutoMax = false;
			((AxisScaleValue)ovAxis.NumericScale).AutoMin = false;
			((AxisScaleValue)ovAxis.NumericScale).Max = 1;
			((AxisScaleValue)ovAxis.NumericScale).Min = 0;
			((AxisScale)ovAxis.NumericScale).MinorTickCount = 3;
			
			// Set lines for gridlines
			if (m_nShowGridLines==0){
				ovAxis.SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
                                ovAxis.SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
				m_Chart.Axis((StandardAxis)2).SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
				m_Chart.Axis((StandardAxis)2).SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
			} else if (m_nShowGridLines==1) {
				ovAxis.SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
                                ovAxis.SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
				m_Chart.Axis((StandardAxis)2).SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
				m_Chart.Axis((StandardAxis)2).SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,false );
			} else {
				ovAxis.SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
                                ovAxis.SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
				m_Chart.Axis((StandardAxis)2).SetMajorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
				m_Chart.Axis((StandardAxis)2).SetMinorShowAtWall((Xceed.Chart.Core.ChartWallType)1,true );
			} // if
		 
		 	// Read overlay area datasets
			m_AreaOverlay = new AreaSeries[(int)nCDFNum];
			// The curve selector is emptied here and refilled inside the loop with the numbers 1
			// to nCDFNum.
			comboBox2.Items.Clear();
			// strOverlayLengend must not be null. If it has fewer names than curves, it is grown
			// to nCDFNum and the existing names are kept. For example, 2 names and 4 curves give
			// [a, b, null, null], and the null entries become empty series names.
			if (strOverlayLengend.Length < nCDFNum){
				if (strOverlayLengend.Length==0) {
					strOverlayLengend = new string[nCDFNum];
				} else {
					string[] sTmpLegend = new string[nCDFNum];
					for (int jj=0; jj<strOverlayLengend.Length; jj++) {
						sTmpLegend[jj] = strOverlayLengend[jj];
					} // for this - current value
					strOverlayLengend = sTmpLegend;
				} // if - legend is null?
			} // if - makeup missing legend
			// These values collect the smallest first X and the largest last X over all rows. For
			// example, rows whose X runs 1..5 and 0..4 give dMinX 0 and dMaxX 5.
			double dMinX = 0, dMaxX = 0;
			for (long outer=0; outer<nCDFNum; outer++) {
				// Define area
				m_AreaOverlay[outer] = (AreaSeries)m_Chart.Series.Add( 
					(Xceed.Chart.Core.SeriesType)2);
				if (strOverlayLengend[outer]==null) {
					((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).Name =  "";
				} else {
					((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).Name = strOverlayLengend[outer];
				} // if - SeriesName is null
				if (m_bShowLegend) {
					((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).Legend.Mode = (Xceed.Chart.Core.SeriesLegendMode)1;
				} else {
                		((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).Legend.Mode = (Xceed.Chart.Core.SeriesLegendMode)0;
				} // if - legend?
                		m_AreaOverlay[outer].AreaBorder.Width = 0;
                		// Fills cycle through 11 fixed styles by curve index, so the 12th curve
                		// (outer 11) gets the same green gradient as the first.
                		long num = outer % 11;
                		if (num >= 0 & num <= 10){
                   		switch (num) {
                      		      	case (0):
                      		      	{
                      		      	    m_AreaOverlay[outer].AreaFillEffect.SetGradient(
						((Xceed.Chart.GLCore.GradientStyle)0), ((Xceed.Chart.GLCore.GradientVariant)1), 
						Color.Green, Color.LawnGreen);
                      		      	    break;
                      		      	}
                      		      	case (1):
                      		      	{
                       	    	    		m_AreaOverlay[outer].AreaFillEffect.SetGradient(((Xceed.Chart.GLCore.GradientStyle)0),
						        ((Xceed.Chart.GLCore.GradientVariant)1), Color.DarkOrchid, Color.MistyRose);
                       	    	   		break;
                      	        	}
                      	        	case (2):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetGradient(((Xceed.Chart.GLCore.GradientStyle)0),
						((Xceed.Chart.GLCore.GradientVariant)1), Color.Red, Color.OrangeRed);
                      	                	break;
                      	        	}
                      	        	case (3):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.SkyBlue);
                      	        	    	break;
                      	        	}
                      	        	case (4):
                      	       	 	{
                      	            		m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.DarkGreen);
                      	            	    	break;
                      	        	}
                      	        	case (5):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetGradient(((Xceed.Chart.GLCore.GradientStyle)0),
						        ((Xceed.Chart.GLCore.GradientVariant)1), Color.Black, Color.DarkSlateGray);
                      	            		break;
                      	        	}
                      	        	case (6):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.Tomato);
                      	            		break;
                      	        	}
                      	        	case (7):
                      	        	{
                      	            		m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.SlateGray);
                      	        	    	break;
                      	        	}
                      	        	case (8):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.YellowGreen);
                      	        	  	break;
                      	        	}
                      	        	case (9):
                      	        	{
                      	        	    	m_AreaOverlay[outer].AreaFillEffect.SetSolidColor(Color.DarkRed);
                      	        	    	break;
                      	        	}
                      	        	case (10):
                      	        	{
                      	        	  	m_AreaOverlay[outer].AreaFillEffect.SetGradient(((Xceed.Chart.GLCore.GradientStyle)0),
						        ((Xceed.Chart.GLCore.GradientVariant)1), Color.Blue, Color.LightSteelBlue);
                      	        	    	break;
                      	        	}
                      	    }
                 	} // override default settings
			// With the centre legend on, a data label shows its point's label text, which is the
			// series name at one chosen point. Otherwise it shows the point's value.
			if (m_bShowCenterLengend) {
				((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).DataLabels.Format="<label>";
			} else {
				((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).DataLabels.Format="<value>";
			} // if- m_bShowCenterLengend
                	// Draw overlay series
                	long m = nCDFVar;
                	long idx=0, maxIdx=0;
                	double maxD=0;
                	long minIdx=0;
                	double minD=0;
                	// middle is the integer midpoint index; for example, 7 points give middle 3.
                	long middle = m / 2;
                	long jj;
                	double prevVal=dOverlay[outer, middle];
 
                	// Find peaks
                	if (m_bShowCenterLengend){
                		// A single pass finds the largest and smallest values and their indices.
                		// The strict comparisons keep the first index when a value repeats.
                		for (long i=0; i<m; i++ ) {
                	    		if (i==0) {
                	        		maxIdx = 0;
                	        		maxD = dOverlay[outer, 0];
                	        		minIdx = 0;
                	        		minD = dOverlay[outer, 0];
                	    		} else {
                	    			if (maxD < dOverlay[outer, i]){
                	    				maxD = dOverlay[outer, i];
                	    				maxIdx = i;
                	    			} // find max
                	    			if (minD > dOverlay[outer, i]){
                	    				minD = dOverlay[outer, i];
                	    				minIdx = i;
                	    			} // find min
                	    		} // peaks
                		} // for i
                	
                		// Even value
                		if (maxD == minD && minD == prevVal){
                	    		idx = middle;
                		} else if (maxD == dOverlay[outer, 0] && minD == dOverlay[outer, m - 1]){
                	    		idx = middle;
                		} else if (maxD == dOverlay[outer, m-1] && minD == dOverlay[outer, 0]){
                	    		idx = middle;
                		} else if (maxD > dOverlay[outer, m - 1] && maxD > dOverlay[outer, 0]){
                	    		idx = maxIdx;
                		} else if (minD < dOverlay[outer, m - 1] && minD < dOverlay[outer, 0]){
                	    		idx = minIdx;
                		} // if - mid/max/mix?
                	} // if - center label
                	// addx point
                	for ( jj=0; jj<m; jj++  ){
                		if (m_bShowCenterLengend && jj==idx && strOverlayLengend[outer]!=null) {
                	    		((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).AddXY(
	                	    		dOverlay[outer, jj], dOverlayX[outer, jj], strOverlayLengend[outer]);
                		} else {
                	    		((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).AddXY(
	                	    		dOverlay[outer, jj], dOverlayX[outer, jj], "");
                		} // add center label?
                	} // decide values and center label
                
                	// Data labels are turned on when either values or the centre legend are shown.
                	// How densely values are labelled is set after the loop through DrawEvery.
                	if (m_bShowValue || m_bShowCenterLengend) {
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Mode =(Xceed.Chart.Core.DataLabelsMode)1;
                	} else {
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Mode =(Xceed.Chart.Core.DataLabelsMode)0;
                	} // if - draw every?
                	// Data label and values sync
                	if (m_bShowCenterLengend) {
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Text.Backplane.HasShadow = false;
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Text.Color=m_AreaOverlay[outer]
               				.AreaFillEffect.BeginColor;
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.ArrowLine.Width = 0;
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Text.Backplane.Visible = false;
                		((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.ArrowLength = 10f;
                	} else if (m_bShowValue){
				((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Text.Backplane.HasShadow = false;
				((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.ArrowLine.Width = 0;
				((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).DataLabels.Text.Backplane.Visible = false;
			} // if - draw center label only?
			((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).InflateMargins = true;
			((Xceed.Chart.Core.Series)m_AreaOverlay[outer]).Markers.Visible = false;
			((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).DisplayOnAxis((Xceed.Chart.Core.StandardAxis)0,false);
			((Xceed.Chart.Core.SeriesBase)m_AreaOverlay[outer]).DisplayOnAxis(ovAxis.AxisId,true);
			// With several curves the points are placed by their X values. A single curve falls
			// back to placing points in the order they were added.
			if (nCDFNum > 1) {
				((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).UseXValues = true;
			} else {
				((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).UseXValues = false;
			} // if 
			// The first and last X of each row are taken as that row's low and high ends, and they
			// are folded into the running minimum and maximum.
			double dMinTmpD = dOverlayX[outer, 0];
			if (outer==0) {
				dMinX = dMinTmpD;
			} else {
				dMinX = dMinX<dMinTmpD?dMinX:dMinTmpD;
			} // if
			double dMaxTmpD = dOverlayX[outer, m-1];
			if (outer==0) {
				dMaxX = dMaxTmpD;
			} else {
				dMaxX = dMaxX>dMaxTmpD?dMaxX:dMaxTmpD;
			} // if
			// Entries are numbered from 1, so entry k refers to m_AreaOverlay[k-1].
			comboBox2.Items.Add(outer+1);
		}// for outer

		// Show rotate ticklabels
		int tmpN = (int)nCDFVar;
		((ArrayList)m_Chart.Axis((StandardAxis)2).Labels).Add(dMinX.ToString(m_strDecimals)); 
		// Makes nCDFVar evenly spaced labels from dMinX to dMaxX, formatted with m_strDecimals.
		// For example, min 0, max 10 and 5 points give 0, 2.5, 5, 7.5 and 10. These labels are
		// used because AutoLabels is turned off below.
		for (int medium=1; medium<tmpN-1; medium++ ) {
			((ArrayList)m_Chart.Axis((StandardAxis)2).Labels).Add(
				(dMinX+(dMaxX-dMinX)*((double)medium)/(((double)tmpN)-1)
				).ToString(m_strDecimals));
		} // for medium
		((ArrayList)m_Chart.Axis((StandardAxis)2).Labels).Add(dMaxX.ToString(m_strDecimals));
		
		// Formatting display chart data
		int drawUnit = 6;
		// Label and tick spacing on axis 2 depends on the point count. More than 150 points puts a
		// label every 18 points, fewer than 11 labels every point, and anything else every 6.
		// drawUnit keeps the same step so that value labels match the ticks.
		if (tmpN>150) {
			m_Chart.Axis((Xceed.Chart.Core.StandardAxis)2).DimensionScale.
				DisplayDataPointsBetweenTicks = false;
				m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
				m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenTicks = 18;
				((AxisScale)m_Chart.Axis((StandardAxis)2).DimensionScale).MinorTickCount = 15;
				drawUnit = 18;
		} else if (tmpN < 11) {
			m_Chart.Axis((Xceed.Chart.Core.StandardAxis)2).DimensionScale.DisplayDataPointsBetweenTicks = false;
			m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenLabels = 1;
			m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenTicks = 1;
			((AxisScale)m_Chart.Axis((StandardAxis)2).DimensionScale).MinorTickCount = 3;
			drawUnit = 1;
                } else {
                        m_Chart.Axis((StandardAxis)2).DimensionScale.DisplayDataPointsBetweenTicks = false;
                        m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
                        m_Chart.Axis((StandardAxis)2).DimensionScale.NumberOfDataPointsBetweenTicks = 6;
			((AxisScale)m_Chart.Axis((StandardAxis)2).DimensionScale).MinorTickCount = 5;
			drawUnit = 6;	
                } // if 
		// Value labels are thinned only when values are shown. For example, 200 points label every
		// 18th point.
		if (m_bShowValue) {
	        	for (long outer=0; outer<nCDFNum; outer++ ) {
	        		((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[outer]).DataLabels.DrawEvery = drawUnit;
	        	} // for
		} // if - users selected show value
        	((AxisScale)m_Chart.Axis((StandardAxis)2).DimensionScale).AutoLabels = false;

		// Formatting Legend line color
		chartControl.Legends[0].Backplane.Visible = false;
		// The legend's inner and outline grid lines are set to white and zero width, and its
		// backplane is hidden, so the legend shows only its entries.
		chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
                chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
                chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
                chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
                chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
                chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
                chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
                chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
		// Selecting index 0 needs the loop to have added at least one entry, so nCDFNum must be at
		// least 1.
		comboBox2.SelectedIndex = 0;
		// Focusing and refreshing the control redraws it with all the series and settings made
		// above.
		chartControl.Focus();
                chartControl.Refresh();
                return;
	}
	#endregion
	}
	#endregion
} // namespace
